/*
 * A skinnable button built on a PictureBox, which shows one of four images (normal, hover, click
 * and disabled) loaded from a per-skin folder. LoadControl(bool) is the central routine: it builds
 * the folder from the release path and the current SkinID, and in the designer it can read this
 * button's settings from a .ski XML file. It then loads the image files and sizes and positions
 * the control through ReAlignControl. The mouse and Enabled handlers only swap BackgroundImage
 * through GetSingleImage, which returns null until a release path is set and preview is on. Every
 * property setter calls the private LoadControl, which does work only in the designer, so at run
 * time the caller must call LoadControl(bool) itself.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel.Design;
using sydetro.Type;

namespace sydetro.Win.Tool.Skin
{
	public class SkinSystemButton : PictureBox
	{
		/// <summary>
		/// Cached result of FindForm; its Name is part of the .ski file name.
		/// </summary>
		private Form frmParent=null;
        /// <summary>
        /// Set to true while LoadControl runs, so that property setters called from inside it
        /// return at once instead of calling LoadControl again.
        /// </summary>
        public bool preventPaint=false;
        private bool reloaded = false;

		/// <summary>
		/// Set only after a full LoadControl pass, so the Paint handler keeps retrying the load
		/// until one pass succeeds.
		/// </summary>
		private bool isPainted=false;

		/// <summary>
		/// Root folder that holds the skin images; while it is empty, loading, realigning and image
		/// lookup all return early. In the designer it is filled from the development settings.
		/// </summary>
		public string releasePath="";
        /// <summary>
        /// The four image names joined together as they were at the last load; when it changes, the
        /// image files are read again.
        /// </summary>
        private string last_imgMark = "";
        private Panel SkinDescPanel = null;

        /// <summary>
        /// Images loaded from disk and owned by this control; ReplaceImage disposes the previous
        /// one when a new file is loaded.
        /// </summary>
        private Image imgNormal = null;
        private Image imgHover = null;
        private Image imgClick = null;
        private Image imgDisable = null;

		public SkinSystemButton()
		{
			// Double buffering with user painting reduces flicker when BackgroundImage is swapped
			// on mouse events.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			InitializeComponent();
		}
        
		private bool c_preview=false;
		[System.ComponentModel.Description("Preview of item.")]
		[System.ComponentModel.Category("Item global setting")]
		public bool Preview
		{
			get{return c_preview;}
			set
			{
				// Reloads only on a real change, because LoadControl shows or hides the
				// description panel depending on this flag.
				if(c_preview==value)return;
				c_preview=value;
				
				LoadControl();
			}
		}

		private bool c_runMode=false;
		[System.ComponentModel.Browsable(false)]
		public bool RunMode
		{
			get{return c_runMode;}
			set
			{
				c_runMode=value;
				// Turning run mode on forces preview on directly, without calling LoadControl;
				// turning it off leaves preview as it was.
				if(c_runMode)c_preview=true;
			}
		}
		
		private string imageNormal="";
        [System.ComponentModel.Description("Normal image of system button.")]
		[System.ComponentModel.Category("Skin item setting")]
		public string ImageNormal
		{
			get{return imageNormal;}
			set
			{
                imageNormal = value;

				LoadControl();
			}
		}

        /// <summary>
        /// The name is read from the .ski file and stored, but it is not part of the change mark
        /// and is never loaded into an image.
        /// </summary>
        private string imageToNomal = "";
        [System.ComponentModel.Description("Image that returns to normal when it becomes maximum.")]
        [System.ComponentModel.Category("Skin item setting")]
        public string ImageToNomal
        {
            get { return imageToNomal; }
            set
            {
                imageToNomal = value;

                LoadControl();
            }
        }

        private string imageHover = "";
        [System.ComponentModel.Description("Mouse over of system button.")]
		[System.ComponentModel.Category("Skin item setting")]
		public string ImageHover
		{
			get{return imageHover;}
			set
			{
                imageHover = value;

				LoadControl();
			}
		}

        private string imageClick="";
        [System.ComponentModel.Description("Normal image of system button.")]
		[System.ComponentModel.Category("Skin item setting")]
		public string ImageClick
		{
			get{return imageClick;}
			set
			{
                imageClick = value;

				LoadControl();
			}
		}

        private string imageDisable = "";
        [System.ComponentModel.Description("Normal image of system button.")]
        [System.ComponentModel.Category("Skin item setting")]
        public string ImageDisable
        {
            get { return imageDisable; }
            set
            {
                imageDisable = value;

                LoadControl();
            }
        }
        
        private string desc = "";
		[System.ComponentModel.Description("Description")]
		[System.ComponentModel.Category("Skin item setting")]
		public string Desc
		{
			get{return desc;}
			set
			{
				desc=value;

				LoadControl();
			}
		}
		
		private string left="";
		[System.ComponentModel.Description("Left(x axis)  axis.")]
		[System.ComponentModel.Category("Skin item setting")]
		public string LeftPoint
		{
			get{return left;}
			set
			{
				left=value;
				
				LoadControl();
			}
		}
		
		private string top="";
		[System.ComponentModel.Description("Upper (y axis)  axis.")]
		[System.ComponentModel.Category("Skin item setting")]
		public string TopPoint
		{
			get{return top;}
			set
			{
				top=value;
				
				LoadControl();
			}
		}
		
		private SkinButtonWork work=SkinButtonWork.Close;
		[System.ComponentModel.Description("Designate operation mode.")]
		[System.ComponentModel.Category("Skin item setting")]
		public SkinButtonWork Work
		{
			get
            {
                #region Compatibility
                // For a stored number with no named member, ToString gives digits, the conversion
                // succeeds and the value becomes Maximize. For a named value the conversion
                // throws, the exception is caught, and the value is kept.
                try
                {
                    int i = Convert.ToInt16(work.ToString());

                    work = SkinButtonWork.Maximize;
                }
                catch { }
                #endregion
                return work;
            }
			set
			{
                try
                {
                    work = value;

                    LoadControl();
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.ToString());
                }
            }
		}

        [System.ComponentModel.Description("Read information saved in skifile and apply to screen.")]
        [System.ComponentModel.Category("Skin item setting")]
        public bool ReLoad
        {
            get { return reloaded; }
            set
            {
                if (value == true)
                {
                    LoadControl(true);
                    reloaded = false; 
                }
            }
        }

        private string skinTargetPath = "";

		private void SkinSystemButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            // Only the first paint triggers a load; later paints skip it once isPainted is set.
            if (isPainted) return;
            LoadControl();
        }


        private void SkinSystemButton_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void SkinSystemButton_DoubleClick(object sender, EventArgs e)
        {
        }

        private void SkinSystemButton_Click(object sender, EventArgs e)
        {
        }

        private void SkinSystemButton_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void SkinSystemButton_Resize(object sender, System.EventArgs e)
        {
            // At run time the private LoadControl returns at once, but ReAlignControl still snaps
            // the size to the image and the position to the stored points.
            LoadControl();
            ReAlignControl();
        }

        private void SkinSystemButton_Move(object sender, System.EventArgs e)
        {
            // In the designer, moving the control by hand is undone whenever TopPoint or LeftPoint
            // holds a number, because ReAlignControl restores that position.
            LoadControl();
            ReAlignControl();
        }

        private void SkinSystemButton_VisibleChanged(object sender, System.EventArgs e)
        {

        }

        private void SkinSystemButton_Load(object sender, System.EventArgs e)
        {

        }

        private void SkinSystemButton_MouseHover(object sender, System.EventArgs e)
        {
            // GetSingleImage falls back to the normal image when no hover image was loaded.
            this.BackgroundImage = GetSingleImage("h");
        }

        private void SkinSystemButton_MouseLeave(object sender, System.EventArgs e)
        {
            this.BackgroundImage = GetSingleImage("n");
        }

        private void SkinSystemButton_MouseDown(object sender, MouseEventArgs e)
		{
			this.BackgroundImage = GetSingleImage("c");
        }

		private void SkinSystemButton_EnabledChanged(object sender, System.EventArgs e)
		{
			// Also called directly by LoadControl after new files are read, so the image shown
			// matches the current Enabled state.
			if (this.Enabled)
			{
				this.BackgroundImage =	GetSingleImage("n");
            }
			else
			{
				this.BackgroundImage =	GetSingleImage("d");
			}
        }




        private void SkinSystemButton_MouseUp(object sender, MouseEventArgs e)
		{
			this.BackgroundImage = GetSingleImage("n");
        }

        public void ReAlignControl()
		{
            if (releasePath == "") return;

			if(this.BackgroundImage !=null)
			{
				// The control takes the exact pixel size of the image being shown.
				this.Width = this.BackgroundImage.Width;
				this.Height = this.BackgroundImage.Height;
			}

			// The points are strings; a non-numeric value such as "abc" leaves that coordinate
			// unchanged, while "120" moves the edge to 120.
			if (iasm.Identify.IsNumber(this.TopPoint))
			{
				this.Top = this.TopPoint.ToInteger();
			}

			if (iasm.Identify.IsNumber(this.LeftPoint))
			{
				this.Left = this.LeftPoint.ToInteger();
			}
        }

        /// <summary>
        /// flag='n' :normal
        ///      'h' : hover
        ///      'c' : click
        ///      'd' : disable
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public Image GetSingleImage(string flag)
		{
            // Returns null when nothing is configured or preview is off, which clears the button
            // image when this result is assigned.
            if (releasePath == "") return null;
            if (!c_preview) return null;

            Image img = null;

            // The flag is lowercased, so "H" works the same as "h"; any flag other than the four
            // listed returns null.
            flag = flag.ToLower();

            if (flag == "c")
            {
                // Click, disabled and hover each fall back to the normal image; for example, with
                // no hover file loaded, "h" returns imgNormal.
                if (img == null && imgClick != null) 
                    img = imgClick;

                if (img == null && imgNormal != null) 
                    img = imgNormal;
            }
            else if (flag == "n")
            {
                if (img == null && imgNormal != null) 
                    img = imgNormal;
            }
            else if (flag == "d")
            {
                if (img == null && imgDisable != null) 
                    img = imgDisable;

                if (img == null && imgNormal != null) 
                    img = imgNormal;
            }
            else if (flag == "h")
            {
                if (img == null && imgHover != null)
                    img = imgHover;

                if (img == null && imgNormal != null)
                    img = imgNormal;
            }

            return img;
        }





        private void LoadControl()
        {
            // Property setters and the resize, move and paint handlers go through here, so outside
            // the designer they never touch files.
            if (!this.DesignMode) return;
            LoadControl(false);
        }

        public void LoadControl(bool refreshFileNow)
		{
            try
            {
                if (preventPaint) return;

                // In the designer an empty release path is filled once from the development
                // settings and then kept in the field.
                if (releasePath == "" && this.DesignMode) 
                    releasePath = talroRo.Product.devSetting.ReleasePath.Validate();

                if (releasePath == "") return;

                // The folder has the form <release>\Images\Skin\<SkinID>\, so changing SkinID
                // switches to another image folder on the next load.
                skinTargetPath = releasePath.AddRight(@"\")
                    + @"Images\Skin\" + talroRo.Product.appSetting.SkinID.ToString() + @"\";

                if (skinTargetPath == "") return;

                if (frmParent == null) frmParent = this.FindForm();

                string frmName = "";
                try
                {
                    // FindForm returns null when the button is not on a form; reading Name then
                    // throws, the exception is caught, and the empty name ends the load.
                    frmName = frmParent.Name;
                }
                catch { }

                if (frmName == "") return;

                if (this.DesignMode && refreshFileNow)
                {
                    // For a form named MainForm and a button named btnClose, the file read is
                    // MainForm__btnClose.ski.
                    string skinFilePath = skinTargetPath + frmName + "__" + this.Name + ".ski";
                    if (System.IO.File.Exists(skinFilePath))
                    {
                        XmlSerializer s = new XmlSerializer(typeof(SkinItemInfo));

                        Stream sr = new FileStream(skinFilePath,
                                                        FileMode.Open, FileAccess.Read, FileShare.Read);

                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // The XML is read with DTDs prohibited and no resolver, so the file cannot
                        // pull in external content.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;

                        SkinItemInfo sc = (SkinItemInfo)s.Deserialize(XmlReader.Create(sr, readerSettings));

                        sr.Close();

                        // Stops each setter below from running a nested LoadControl while the
                        // fields are filled one by one.
                        preventPaint = true;

                        // Image names are stored in this order, separated by "||": normal, hover,
                        // click, disabled, then the image used when leaving the maximized state.
                        // Any missing trailing entries leave those properties as they were.
                        string[] arrayImage = sc.imageName.Split("||");
                        if (arrayImage.Length >= 1) this.ImageNormal = arrayImage[0];
                        if (arrayImage.Length >= 2) this.ImageHover = arrayImage[1];
                        if (arrayImage.Length >= 3) this.ImageClick = arrayImage[2];
                        if (arrayImage.Length >= 4) this.ImageDisable = arrayImage[3];
                        if (arrayImage.Length >= 5) this.ImageToNomal = arrayImage[4];

                        this.LeftPoint = sc.left;
                        this.TopPoint = sc.top;

                        this.Desc = sc.desc;

                        this.Work = (SkinButtonWork)sc.specialWork;

                        preventPaint = false;
                    }
                }

                // The description panel is created only once, in the designer, and it becomes a
                // child of this button.
                if (this.DesignMode && SkinDescPanel == null)
                {
                    SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);

                    Controls.Add(SkinDescPanel);
                }

                preventPaint = true;

                if (c_preview)
                {
                    talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);

                    string keyImg = "";
                    // The first non-empty name decides whether any image is set; if none is set,
                    // the load stops here and isPainted stays false.
                    if (keyImg == "" && this.ImageNormal != "") keyImg = this.ImageNormal;
                    if (keyImg == "" && this.ImageHover != "") keyImg = this.ImageHover;
                    if (keyImg == "" && this.ImageClick != "") keyImg = this.ImageClick;
                    if (keyImg == "" && this.ImageDisable != "") keyImg = this.ImageDisable;

                    if (this.Enabled == false && this.ImageDisable != "")
                    {
                        keyImg = this.ImageDisable;
                    }

                    if (keyImg == "")
                    {
                        preventPaint = false;
                        return;
                    }

                    bool reloadImages = false;
                    if (last_imgMark != this.ImageNormal + this.ImageHover + this.ImageClick + this.ImageDisable)
                    {
                        reloadImages = true;
                        last_imgMark = this.ImageNormal + this.ImageHover + this.ImageClick + this.ImageDisable;
                    }

                    // A forced refresh reads the files again even when the names have not changed,
                    // so edited image files are picked up.
                    if (refreshFileNow) reloadImages = true;

                    if (reloadImages)
                    {
                        // A name whose file does not exist keeps the previously loaded image for
                        // that state.
                        if (System.IO.File.Exists(skinTargetPath + this.ImageNormal))
                            imgNormal = ReplaceImage(imgNormal, skinTargetPath + this.ImageNormal);

                        if (System.IO.File.Exists(skinTargetPath + this.ImageHover))
                            imgHover = ReplaceImage(imgHover, skinTargetPath + this.ImageHover);

                        if (System.IO.File.Exists(skinTargetPath + this.ImageClick))
                            imgClick = ReplaceImage(imgClick, skinTargetPath + this.ImageClick);

                        if (System.IO.File.Exists(skinTargetPath + this.ImageDisable))
                            imgDisable = ReplaceImage(imgDisable, skinTargetPath + this.ImageDisable);

                        SkinSystemButton_EnabledChanged(null, null);
                    }

                    ReAlignControl();
                }
                else
                {
                    talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
                }

                preventPaint = false;

                isPainted = true;
            }
            catch (Exception ex)
            {
                // Clears the guard so that later loads are not blocked for good after an
                // exception; the full exception text is then shown.
                preventPaint = false;
                MessageBoxEx.Show(ex.ToString());
            }
        }

        private Image ReplaceImage(Image old, string path)
        {
            // The new file is loaded before the old image is released. If loading fails, the old
            // image stays in use.
            Image img = Image.FromFile(path);
            if (old != null)
            {
                // Clears BackgroundImage before disposing the old image, so the control never
                // paints an image that has been disposed.
                if (this.BackgroundImage == old) this.BackgroundImage = null;
                old.Dispose();
            }
            return img;
        }

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();

            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Size = new System.Drawing.Size(50, 50);

            this.Move += new System.EventHandler(this.SkinSystemButton_Move);
            this.Click += new System.EventHandler(this.SkinSystemButton_Click);

            this.Resize += new System.EventHandler(this.SkinSystemButton_Resize);
            this.VisibleChanged += new System.EventHandler(this.SkinSystemButton_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SkinSystemButton_Paint);
            this.MouseHover += new System.EventHandler(this.SkinSystemButton_MouseHover);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SkinSystemButton_KeyDown);
            this.DoubleClick += new System.EventHandler(this.SkinSystemButton_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.SkinSystemButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinSystemButton_MouseDown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SkinSystemButton_Layout);
            this.EnabledChanged += new System.EventHandler(this.SkinSystemButton_EnabledChanged);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinSystemButton_MouseUp);
        }
		#endregion

        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the components container and then lets the PictureBox release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
