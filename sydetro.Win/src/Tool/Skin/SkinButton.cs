/*
 * Shows one of four skin images (normal, hover, click, disabled) as the PictureBox's
 * BackgroundImage, following mouse and Enabled state, and reads the image files from a skin folder
 * built from a release path and the app's skin ID. Property setters, Paint, Resize and Move all
 * route to LoadControl(bool). Outside design mode they go through a parameterless wrapper that
 * does nothing. In design mode a reload can pull settings from an XML .ski file named after the
 * parent form and this control, with preventPaint guarding against nested loads. In preview the
 * description panel is hidden, the image files are loaded and the control is sized to its image;
 * otherwise the description panel is shown. The mouse handlers pick images through GetSingleImage,
 * which falls back to the normal image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using sydetro.Type;
using System.Data.SqlClient;
using sydetro;
using sydetro.Win.Tool.Skin;
using sydetro.Win;

namespace sydetro.Win.Tool.Skin
{
    public class SkinButton : PictureBox
    {
        #region [Declaration]
        /// <summary>
        /// Cached on the first load that finds a form; its Name becomes the first half of the .ski
        /// file name.
        /// </summary>
        private Form frmParent = null;
        /// <summary>
        /// While true, LoadControl(bool) returns at once. It is raised around property writes and
        /// layout changes so that setters and Resize events fired from inside a load do not start a
        /// second load.
        /// </summary>
        public bool preventPaint = false;
        /// <summary>
        /// Root folder for skin files. While it is empty, LoadControl, ReAlignControl and
        /// GetSingleImage all return early; in design mode LoadControl fills it from the dev
        /// settings.
        /// </summary>
        public string releasePath = "";
        private string skinTargetPath = "";
        /// <summary>
        /// The ReLoad setter puts this back to false after every reload, so the designer always
        /// reads ReLoad as false.
        /// </summary>
        private bool reloaded = false;
        /// <summary>
        /// Set only when LoadControl(bool) reaches its end; after that, Paint no longer triggers a
        /// load.
        /// </summary>
        private bool isPainted = false;
        private bool c_preview = false;
        private bool c_runMode = false;
        /// <summary>
        /// The four image names concatenated at the last file load. For example,
        /// "a.png"+"b.png"+""+"" gives "a.pngb.png". An unchanged mark lets LoadControl skip
        /// rereading the image files.
        /// </summary>
        string last_imgMark = "";

        private string desc = "";
        private string left = "";
        private string top = "";
        /// <summary>
        /// Image names are file names relative to skinTargetPath, in the same normal, hover, click,
        /// disable order as the "||" parts of a .ski imageName.
        /// </summary>
        private string imageNormal = "";
        private string imageHover = "";
        private string imageClick = "";
        private string imageDisable = "";

        /// <summary>
        /// Created once in design mode by talroRo.Forms.MakeSkinDescPanel and added as a child; it
        /// is hidden in preview and shown otherwise.
        /// </summary>
        Panel SkinDescPanel = null;

        /// <summary>
        /// Loaded Image objects. ReplaceImage disposes the previous one each time a file is reread.
        /// </summary>
        Image imgNormal = null;
        Image imgHover = null;
        Image imgClick = null;
        Image imgDisable = null;
        #endregion

        #region [Custom properties]

        [Description("Preview of item.")]
        [Category("Item global setting")]
        public bool Preview
        {
            get
            {
                return c_preview;
            }

            set
            {
                // Only a real change reloads, so assigning the same value again does nothing.
                if (c_preview != value)
                {
                    c_preview = value;
                    LoadControl();
                }
            }
        }

        [Browsable(false)]
        public bool RunMode
        {
            get
            {
                return c_runMode;
            }

            set
            {
                // Turning RunMode on forces the preview field on without calling LoadControl;
                // turning it off leaves preview as it was.
                c_runMode = value;
                if (c_runMode)
                    c_preview = true;
            }
        }

        [Description("General image of skin button.")]
        [Category("Skin item setting")]
        public string ImageNormal
        {
            get { return imageNormal; }
            // Each setter calls the parameterless LoadControl, which acts only in design mode.
            set { imageNormal = value; LoadControl(); }
        }
        [Description("Image when mouse is placed.")]
        [Category("Skin item setting")]
        public string ImageHover
        {
            get { return imageHover; }
            set { imageHover = value; LoadControl(); }
        }
        [Description("Image when icon of skin button is clicked.")]
        [Category("Skin item setting")]
        public string ImageClick
        {
            get { return imageClick; }
            set { imageClick = value; LoadControl(); }
        }
        [Description("Image in disable status where skin button cannot be pressed.")]
        [Category("Skin item setting")]
        public string ImageDisable
        {
            get { return imageDisable; }
            set { imageDisable = value; LoadControl(); }
        }
        [Description("Description")]
        [Category("Skin item setting")]
        public string Desc
        {
            get { return desc; }
            set { desc = value; LoadControl(); }
        }
        [Description("Left(x axis)  axis.")]
        [Category("Skin item setting")]
        public string LeftPoint
        {
            get { return left; }
            set { left = value; LoadControl(); }
        }
        [Description("Upper (y axis)  axis.")]
        [Category("Skin item setting")]
        public string TopPoint
        {
            get { return top; }
            set { top = value; LoadControl(); }
        }

        [Description("Read information saved in skifile and apply to screen.")]
        [Category("Skin item setting")]
        public bool ReLoad
        {
            get { return reloaded; }
            set
            {
                // Setting ReLoad to true forces a reread of the .ski file and of every image file;
                // assigning false is ignored.
                if (value)
                {
                    LoadControl(true);
                    reloaded = false;
                }
            }
        }
        #endregion

        public SkinButton()
        {
            InitializeComponent();
        }

        #region [Component generated using designer]
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SkinButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Size = new System.Drawing.Size(50, 50);
            this.Move += new System.EventHandler(this.Button_Move);
            this.Click += new System.EventHandler(this.Button_Click);
            this.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.Resize += new System.EventHandler(this.Button_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Button_KeyDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Button_Layout);
        }

        private void Button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // After the first complete load, later loads come only from setters, Resize, Move or
            // direct LoadControl(bool) calls.
            if (isPainted) return;
            LoadControl();
        }

        private void Button_Layout(object sender, LayoutEventArgs e)
        {

        }

        private void Button_DoubleClick(object sender, EventArgs e)
        {

        }

        private void Button_Click(object sender, EventArgs e)
        {

        }

        private void Button_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// In design mode this reloads; ReAlignControl then snaps the size back to the background
        /// image. The Resize raised by that resize inside a load returns early because preventPaint
        /// is set.
        /// </summary>
        private void Button_Resize(object sender, EventArgs e)
        {
            LoadControl();
            ReAlignControl();
        }

        private void Button_Move(object sender, EventArgs e)
        {
            LoadControl();
            ReAlignControl();
        }

        private void Button_Load(object sender, System.EventArgs e)
        {

        }

        private void Button_MouseHover(object sender, System.EventArgs e)
        {
            this.BackgroundImage = GetSingleImage("h");
        }

        private void Button_MouseLeave(object sender, System.EventArgs e)
        {
            this.BackgroundImage = GetSingleImage("n");
        }

        private void Button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackgroundImage = GetSingleImage("c");
        }

        /// <summary>
        /// LoadControl also calls this with null arguments after loading images, to show the image
        /// that fits the current Enabled state.
        /// </summary>
        private void Button_EnabledChanged(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackgroundImage = GetSingleImage("n");
            }
            else
            {
                this.BackgroundImage = GetSingleImage("d");
            }
        }

        private void Button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackgroundImage = GetSingleImage("n");
        }
        #endregion

        /// <summary>
        /// Sizes the control to the exact pixel size of the current background image. For example,
        /// a 64x32 image makes the control 64x32. Nothing happens without a release path or an
        /// image.
        /// </summary>
        public void ReAlignControl()
        {
            if (releasePath.Equals("")) return;

            if (this.BackgroundImage != null)
            {
                this.Width = this.BackgroundImage.Width;
                this.Height = this.BackgroundImage.Height;
            }
        }

        /// <summary>
        /// The flag is case-insensitive: "n" is normal, "h" is hover, "c" is click and "d" is
        /// disable. A missing hover, click or disable image falls back to imgNormal; for example,
        /// "H" with no hover image returns imgNormal. An unknown flag, an empty release path or
        /// preview being off all return null.
        /// </summary>
        public Image GetSingleImage(string flag)
        {
            if (releasePath.Equals("")) return null;
            if (!c_preview) return null;

            Image img = null;
            flag = flag.ToLower();

            if (flag.Equals("c"))
            {
                if (img == null && imgClick != null) img = (Image)imgClick;
                if (img == null && imgNormal != null) img = (Image)imgNormal;
            }
            else if (flag.Equals("n"))
            {
                if (img == null && imgNormal != null) img = (Image)imgNormal;
            }
            else if (flag.Equals("d"))
            {
                if (img == null && imgDisable != null) img = (Image)imgDisable;
                if (img == null && imgNormal != null) img = (Image)imgNormal;
            }
            else if (flag.Equals("h"))
            {
                if (img == null && imgHover != null) img = (Image)imgHover;
                if (img == null && imgNormal != null) img = (Image)imgNormal;
            }

            return img;
        }

        /// <summary>
        /// A design-time-only entry for the setters and events. At run time, only a direct call to
        /// LoadControl(bool) loads anything.
        /// </summary>
        private void LoadControl()
        {
            if (!this.DesignMode) return;
            LoadControl(false);
        }

        public void LoadControl(bool refreshFileNow)
        {
            try
            {

                if (preventPaint) return;
                // An empty release path is filled from the dev settings, but only in the designer.
                if (this.DesignMode && releasePath.Equals(""))
                    releasePath = talroRo.Product.devSetting.ReleasePath.Validate();

                if (releasePath.Equals("")) return;
                // The skin folder is releasePath passed through AddRight("\\"), then Images\Skin\,
                // the SkinID and a closing backslash. Image and .ski file names are appended to
                // it.
                skinTargetPath = releasePath.AddRight("\\") + "Images\\Skin\\" + talroRo.Product.appSetting.SkinID + "\\";
                if (skinTargetPath.Equals("")) return;

                if (frmParent == null)
                    frmParent = this.FindForm();

                string ownerName = "";
                // Before the control sits on a form, FindForm gives no form, so reading Name
                // throws. The catch leaves ownerName empty, the load stops, and because isPainted
                // stays false the next Paint retries.
                try
                {
                    ownerName = frmParent.Name;
                }
                catch
                {
                }
                if (ownerName.Equals("")) return;



                #region [Skin file]
                if (this.DesignMode && refreshFileNow)
                {
                    // For example, form "frmMain" and control "btnOk" give frmMain__btnOk.ski
                    // inside the skin folder.
                    string iniPath = skinTargetPath + ownerName + "__" + this.Name + ".ski";
                    if (System.IO.File.Exists(iniPath))
                    {
                        System.Xml.Serialization.XmlSerializer formatter = new System.Xml.Serialization.XmlSerializer(typeof(sydetro.Type.SkinItemInfo));
                        System.IO.Stream stream = new System.IO.FileStream(iniPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                        sydetro.Type.SkinItemInfo rs = (sydetro.Type.SkinItemInfo)formatter.Deserialize(stream);
                        stream.Close();

                        // Without this, each setter below would start its own load through
                        // LoadControl(false) in the middle of applying the file.
                        preventPaint = true;
                        // Up to four names in normal, hover, click, disable order. "n.png||h.png"
                        // sets only normal and hover and leaves the other two properties as they
                        // were.
                        string[] arrStr = ExtensionString.Split(rs.imageName, "||");
                        if (arrStr.Length > 0) ImageNormal = arrStr[0];
                        if (arrStr.Length > 1) ImageHover = arrStr[1];
                        if (arrStr.Length > 2) ImageClick = arrStr[2];
                        if (arrStr.Length > 3) ImageDisable = arrStr[3];
                        LeftPoint = rs.left;
                        TopPoint = rs.top;
                        Desc = rs.desc;
                        preventPaint = false;
                    }
                }
                #endregion


                #region [Desc Panel]
                if (this.DesignMode && SkinDescPanel == null)
                {
                    SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
                    this.Controls.Add(SkinDescPanel);
                }
                #endregion

                // Held through the preview section so that size and image changes made here, and
                // the Resize events they raise, do not start a nested load.
                preventPaint = true;

                #region [Preview]
                if (c_preview)
                {
                    talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);

                    // Only emptiness matters here: with no image name set at all, the load stops
                    // before loading files and isPainted stays false.
                    string imgName = "";
                    if (imgName == "" && ImageNormal != "") imgName = ImageNormal;
                    if (imgName == "" && ImageHover != "") imgName = ImageHover;
                    if (imgName == "" && ImageClick != "") imgName = ImageClick;
                    if (imgName == "" && ImageDisable != "") imgName = ImageDisable;
                    if (!this.Enabled && ImageDisable != "")
                    {
                        imgName = ImageDisable;
                    }
                    if (imgName.Equals(""))
                    {
                        preventPaint = false;
                        return;
                    }

                    bool canLoadImage = false;
                    if (last_imgMark != ImageNormal + ImageHover + ImageClick + ImageDisable)
                    {
                        canLoadImage = true;
                        last_imgMark = ImageNormal + ImageHover + ImageClick + ImageDisable;
                    }

                    // A refresh request rereads the files even when the names are unchanged.
                    if (refreshFileNow) canLoadImage = true;

                    if (canLoadImage)
                    {
                        // A file is read only if it exists; a missing file keeps the previously
                        // loaded Image.
                        if (System.IO.File.Exists(skinTargetPath + ImageNormal))
                            imgNormal = ReplaceImage(imgNormal, skinTargetPath + ImageNormal);
                        if (System.IO.File.Exists(skinTargetPath + ImageHover))
                            imgHover = ReplaceImage(imgHover, skinTargetPath + ImageHover);
                        if (System.IO.File.Exists(skinTargetPath + ImageClick))
                            imgClick = ReplaceImage(imgClick, skinTargetPath + ImageClick);
                        if (System.IO.File.Exists(skinTargetPath + ImageDisable))
                            imgDisable = ReplaceImage(imgDisable, skinTargetPath + ImageDisable);

                        Button_EnabledChanged(null, null);
                    }

                    ReAlignControl();
                }
                else
                {
                    talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
                }
                #endregion

                // Reached only on a full pass, so any early return above leaves isPainted false
                // and a later Paint tries again.
                preventPaint = false;
                isPainted = true;
            }
            catch (Exception aab)
            {
                // Clearing the flag lets later loads run after a failure; the exception text is
                // shown through MessageBoxEx.
                preventPaint = false;
                sydetro.Type.MessageBoxEx.Show(aab.ToString(), "", "", "", "", "", "", "");
            }
        }

        /// <summary>
        /// Loads the new file first, so a failing FromFile leaves the old image untouched. It then
        /// detaches the old image from BackgroundImage before disposing it, so the control never
        /// keeps a disposed image.
        /// </summary>
        private Image ReplaceImage(Image old, string path)
        {
            Image img = Image.FromFile(path);
            if (old != null)
            {
                if (this.BackgroundImage == old) this.BackgroundImage = null;
                old.Dispose();
            }
            return img;
        }
    }
}
