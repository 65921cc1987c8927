/*
 * Shows a skin image as the background of a Panel and sizes and places it from string properties,
 * which can be restored from a per-control .ski file. Setters and the Move, Resize and Paint
 * events call LoadControl(), which acts only in the designer. LoadControl(bool) builds the skin
 * folder path and can reapply the saved settings. It then either loads the named image into
 * BackgroundImage and lays the panel out with ReAlignControl, or shows the description panel when
 * preview is off. The preventPaint flag keeps the property writes and events raised during loading
 * from re-entering it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace sydetro.Win.Tool.Skin
{
	public class SkinPanel : Panel
	{
		/// <summary>
		/// Name of the background file already loaded; since the ImageName setter loads on every
		/// assignment, this comparison is what keeps an unchanged file from being read again.
		/// </summary>
		private string c_imageName = "";

		private System.Windows.Forms.Panel SkinDescPanel = null;
		private bool isPainted = false;
		private Form frmParent = null;
		private bool preventPaint = false;
	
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
				// Only the field changes; the forced preview applies at the next LoadControl call.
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
		
				try
				{
					// A named enum value fails to parse and is kept; a value without a member name
					// prints as digits, parses, and is reset to Normal.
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
				if(work == value) return;
				work = value;
				LoadControl();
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
				// One-shot trigger: writing true reloads from the .ski file, and the stored flag
				// stays false, so the grid shows false again.
				if (value)
				{
					LoadControl(true);
					reloaded = false;
				}
			}
		}


		private string imageName = "";
		[Description("Name of image in skin pack.")]
		[Category("Skin item setting")]
		public string ImageName
		{
			get { return imageName; }
			set 
			{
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


		public SkinPanel()
		{
			InitializeComponent();
		}

		private void Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Outside the designer LoadControl() returns before isPainted is set, so every paint
			// repeats that cheap call.
			if(isPainted)return;
			LoadControl();
		}

		private void Panel_Move(object sender, System.EventArgs e)
		{
			LoadControl();
			// In the designer, dragging or resizing reloads and then puts the panel back to its
			// numeric geometry properties.
			ReAlignControl();
		}

		private void Panel_Resize(object sender, System.EventArgs e)
		{
			LoadControl();
			ReAlignControl();
		}

		/// <summary>
		/// Numeric WidthPoint and HeightPoint set the size, "*" copies the background image's size
		/// (a 200x40 background gives a 200x40 panel), and other text leaves the size alone.
		/// TopPoint and LeftPoint apply only when numeric, and nothing happens until releasePath is
		/// known.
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
				if (this.BackgroundImage != null) this.Width = this.BackgroundImage.Width;
			}
			
			if (sydetro.iasm.Identify.IsNumber(HeightPoint))
			{
				this.Height = HeightPoint.ToInteger();
			}
			else if(HeightPoint == "*")
			{
				if (this.BackgroundImage != null) this.Height = this.BackgroundImage.Height;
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
		private void LoadControl()
		{
			// At run time setters and events stop here; only ReLoad or a direct call reaches
			// LoadControl(bool).
			if(!this.DesignMode)return;
			LoadControl(false);	
		}


		public void LoadControl(bool refreshFileNow)
		{
			if(preventPaint)return;

			if (releasePath == "" && this.DesignMode) releasePath = talroRo.Product.devSetting.ReleasePath.Validate();
			if(releasePath == "")return;

			skinTargetPath = releasePath.AddRight("\\") + @"Images\Skin\" + talroRo.Product.appSetting.SkinID + @"\";

			if(skinTargetPath == "")return;
			if(frmParent == null)frmParent = this.FindForm();
			
			string strFormName = "";
			// FindForm gives null while the panel is not on a form; the exception is swallowed and
			// loading is skipped.
			try{strFormName = frmParent.Name;}catch{}
			if(strFormName == "")return;

			if(this.DesignMode && refreshFileNow)
			{
				// Settings file name is <FormName>__<ControlName>.ski inside the skin folder.
				string strPath = skinTargetPath + strFormName + "__" + this.Name + ".ski";
		
				if(System.IO.File.Exists(strPath))
				{
					System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(sydetro.Type.SkinItemInfo));
					System.IO.Stream fs = new System.IO.FileStream(strPath,System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);				
					sydetro.Type.SkinItemInfo skinInfo = (sydetro.Type.SkinItemInfo)s.Deserialize(fs);
					fs.Close();

					// The guard makes each setter below only store its value; the panel has no
					// foreground mode, so isForeImage is not restored, and work is written
					// straight to the field.
					preventPaint = true;
					this.ImageName = skinInfo.imageName;
					this.LeftPoint = skinInfo.left;
					this.TopPoint = skinInfo.top;
					this.WidthPoint = skinInfo.width;
					this.Desc = skinInfo.desc;
					this.HeightPoint = skinInfo.height;
					this.LargeBackGroundWidth = skinInfo.backgroundLargeWidth;
					this.LargeBackGroundHeight = skinInfo.backgroundLargeHeight;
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

				// The file is read only when the name changed and it exists; otherwise the current
				// background stays.
				if(imageName != c_imageName && System.IO.File.Exists(skinTargetPath + imageName))
				{
					this.BackgroundImage = null;

					this.BackgroundImage = System.Drawing.Image.FromFile(skinTargetPath + imageName);
					c_imageName = imageName;
				}

				// Layout runs even without a new image, so geometry edits still apply.
				this.ReAlignControl();
			}
			else
			{
				talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
			}
			preventPaint = false;
					
			// Set only after all early returns are passed, which stops Paint from loading again.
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
		/// Transparent 50x50 panel with Move, Resize and Paint wired into the loader.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.Transparent;
			this.Size = new System.Drawing.Size(50, 50);
			this.Move += new System.EventHandler(this.Panel_Move);
			this.Resize += new System.EventHandler(this.Panel_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
			this.ResumeLayout(false);
		}
	}
}
