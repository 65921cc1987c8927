/*
 * Draws a skinned bar from three child picture boxes: end images at their natural size and a
 * center image stretched between them as a background image. Property setters and the Move, Resize
 * and Paint handlers call the parameterless LoadControl, which works only in design mode. The
 * public LoadControl(bool) resolves the skin folder from releasePath and the current SkinID and
 * can read a .ski file named after the form and the control. It then either loads and aligns the
 * images or shows a description panel. LoadCache and last_imgMark decide when image files are
 * reread, and preventPaint blocks re-entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

using sydetro.Type;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Specialized;

namespace sydetro.Win.Tool.Skin {
    public class SkinBar : PictureBox {
        /// <summary>
        /// Created once, in design mode, by LoadControl and kept in front of the child images;
        /// shown while Preview is off and hidden while it is on.
        /// </summary>
        private Panel SkinDescPanel = null;
        /// <summary>
        /// Set at the end of each LoadControl(bool) run that gets past its early returns; from then
        /// on Paint events no longer trigger loading.
        /// </summary>
        private bool isPainted = false;
        /// <summary>
        /// Found lazily with FindForm; its Name becomes part of the .ski file name.
        /// </summary>
        private Form frmParent = null;
        /// <summary>
        /// True while LoadControl(bool) runs its body, so the setters it triggers return at once
        /// instead of recursing.
        /// </summary>
        private bool preventPaint = false;
        /// <summary>
        /// Maps each child picture box Name to the image name last loaded into it; LoadImage skips
        /// rereading while an entry is present unless told to refresh.
        /// </summary>
        private NameValueCollection LoadCache = new NameValueCollection();
        private PictureBox imgFirst;
        private PictureBox imgCenter;
        private PictureBox imgLast;
        /// <summary>
        /// Root folder for skin images; while it is empty nothing is loaded or aligned. In design
        /// mode LoadControl fills it from the developer settings.
        /// </summary>
        public string releasePath = "";

        /// <summary>
        /// Concatenation of the three image names at the last preview load; any change to it forces
        /// all three images to reload.
        /// </summary>
        private string last_imgMark = "";

        private IContainer components = null;

        public SkinBar() {
            InitializeComponent();
        }
        // Private members affected by Preview property UI

        private bool c_preview = false;

        private bool c_runMode = false;

        private SkinImageWork work = SkinImageWork.None;
        /// <summary>
        /// Starts at 0. The BarDirection getter rewrites any value of 0 or less as UpperAndLower,
        /// but ReAlignControl and LoadImage read this field directly and treat everything other
        /// than LeftAndRight as a vertical bar.
        /// </summary>
        private SkinBarDirection direction = 0;

        private string imageNameFirst = "";
        private string imageNameCenter = "";
        private string imageNameLast = "";
        private string desc = "";
        private string left = "";
        private string top = "";
        private string width = "";
        private string height = "";
        /// <summary>
        /// Rebuilt on every LoadImage call from releasePath and the current SkinID.
        /// </summary>
        private string skinTargetPath = "";

        /// <summary>
        /// Only ever assigned false, so ReLoad always reads back false.
        /// </summary>
        private bool reloaded = false;

        [Category("Item global setting"),
        Description("Preview of item.")]
        public bool Preview {
            get {
                return c_preview;
            }
            set {
                // Only a real change reloads; in design mode switching preview on loads the images
                // and switching it off shows the description panel.
                if (c_preview != value) {
                    c_preview = value;
                    LoadControl();
                }
            }
        }

        [Browsable(false)]
        public bool RunMode {
            get {
                return c_runMode;
            }
            set {
                c_runMode = value;
                // Setting true also forces preview on, without triggering a reload; setting false
                // leaves preview unchanged.
                if (c_runMode) {
                    c_preview = true;
                }
            }
        }

        [
        Category("Skin item setting"),
        Description("Direction of Skin Bar.")
        ]
        public SkinBarDirection BarDirection {
            get {
                try {
                    // Round-trips the stored enum through a 16-bit integer; on failure the empty
                    // catch leaves the value as it was.
                    int a = Convert.ToInt16(direction);
                    direction = (SkinBarDirection)a;
                }
                catch {
                }

                // A stored 0, the field's initial value, reads as UpperAndLower and is written
                // back into the field.
                if (direction <= 0) { direction = SkinBarDirection.UpperAndLower; }

                return direction;
            }
            set {
                // Negative values are ignored, and an unchanged value skips the reload.
                if ((int)value >= 0) {
                    if (direction != value) {
                        direction = value;
                        LoadControl();
                    }
                }
            }
        }


        [Category("Skin item setting"),
        Description("Image corresponding to the first order. Left if it is left and right bar, and Upper if it is upper and down bar")]
        public string ImageNameFirst {
            get {
                return imageNameFirst;
            }
            set {
                // Names are file names inside the skin folder; an empty name clears that child
                // when loaded. Changing any of the three names also changes last_imgMark, which
                // makes all three reload on the next preview.
                if (imageNameFirst != value) {
                    imageNameFirst = value;
                    LoadControl();
                }
            }
        }

        [Category("Skin item setting"),
        Description("Image that increases in the middle.")]
        public string ImageNameCenter {
            get {
                return imageNameCenter;
            }
            set {
                if (imageNameCenter != value) {
                    imageNameCenter = value;
                    LoadControl();
                }
            }
        }

        [Category("Skin item setting"),
        Description("Image corresponding to the last order. Right if it is left and right bar, and Lower if it is upper and lower bar")]
        public string ImageNameLast {
            get {
                return imageNameLast;
            }
            set {
                if (imageNameLast != value) {
                    imageNameLast = value;
                    LoadControl();
                }
            }
        }

        [Category("Skin item setting"),
        Description("Description")]
        public string Desc {
            get {
                return desc;
            }
            set {
                if (desc != value) {
                    desc = value;
                    LoadControl();
                }
            }
        }

        /// <summary>
        /// Left(x axis)  axis.
        /// </summary>
        [Category("Skin item setting"),
        Description("Left(x axis)  axis.")]
        public string LeftPoint {
            get {
                return left;
            }
            set {
                // Left, top, width and height are kept as text; ReAlignControl applies each only
                // when iasm.Identify.IsNumber accepts it, so any value it rejects leaves that
                // coordinate as it is.
                if (left != value) {
                    left = value;
                    LoadControl();
                }
            }
        }

        /// <summary>
        /// Upper (y axis)  axis.
        /// </summary>
        [Category("Skin item setting"),
        Description("Upper (y axis)  axis.")]
        public string TopPoint {
            get {
                return top;
            }
            set {
                if (top != value) {
                    top = value;
                    LoadControl();
                }
            }
        }

        [Category("Skin item setting"),
        Description("Area Pixel value. Enter * for auto calculation.")]
        public string WidthPoint {
            get {
                return width;
            }
            set {
                if (width != value) {
                    width = value;
                    LoadControl();
                }
            }
        }

        [Category("Skin item setting"),
        Description("Height Pixel value. Enter * for auto calculation.")]
        public string HeightPoint {
            get {
                return height;
            }
            set {
                if (height != value) {
                    height = value;
                    LoadControl();
                }
            }
        }

        [Category("Skin item setting"),
        Description("Designate additional operation mode.")]
        public SkinImageWork Work {
            get {
                try {
                    int a = Convert.ToInt16(work);
                    work = (SkinImageWork)a;
                }
                catch {
                    // On conversion failure the value falls back to None.
                    work = SkinImageWork.None;
                }

                return work;
            }
            set {

                // Same rule as BarDirection: negative values are ignored and an unchanged value
                // skips the reload.
                if ((int)value >= 0) {
                    if (work != value) {
                        work = value;
                        LoadControl();
                    }
                }
            }
        }



        [Category("Skin item setting"),
        Description("Read information saved in skifile and apply to screen.")]
        public bool ReLoad {
            get {
                return reloaded;
            }
            set {
                // Acts as a trigger: assigning true runs LoadControl(true), which rereads the .ski
                // file in design mode and forces every image to reload; assigning false does
                // nothing.
                if (value) {
                    LoadControl(true);
                    reloaded = false;
                }
            }
        }

        private void Bar_Move(object sender, EventArgs e) {
            // LoadControl here works only in design mode, but ReAlignControl still runs at run
            // time once releasePath is set.
            LoadControl();
            ReAlignControl();
        }

        private void Bar_Resize(object sender, EventArgs e) {
            LoadControl();
            ReAlignControl();
        }

        private void Bar_Paint(object sender, PaintEventArgs e) {
            // After the first completed load, painting no longer reloads; Move and Resize still
            // call LoadControl.
            if (isPainted) { return; }
            LoadControl();
        }

        /// <summary>
        /// Picks the child whose size sets the bar's cross dimension: imgFirst if it has an image,
        /// else imgLast if it has one, else imgFirst anyway.
        /// </summary>
        private PictureBox anyLoadedImage() {
            if (imgFirst.Image != null) return imgFirst;
            if (imgLast.Image != null) return imgLast;

            return imgFirst;
        }
        public void ReAlignControl() {
            if (releasePath == "") return;

            PictureBox a = anyLoadedImage();

            // Numeric size and position are applied first; the branch below then overrides the
            // cross dimension (height for a horizontal bar, width otherwise) with the size of the
            // chosen end image.
            if (iasm.Identify.IsNumber(WidthPoint)) {
                this.Width = WidthPoint.ToInteger();
            }

            if (iasm.Identify.IsNumber(HeightPoint)) {
                this.Height = HeightPoint.ToInteger();
            }

            if (iasm.Identify.IsNumber(TopPoint)) {
                this.Top = TopPoint.ToInteger();
            }

            if (iasm.Identify.IsNumber(LeftPoint)) {
                this.Left = LeftPoint.ToInteger();
            }

            // Example: Width 300, imgFirst 20 wide and imgLast 30 wide give the center Left 20 and
            // width 250, and imgLast Left 270.
            if (direction == SkinBarDirection.LeftAndRight) { // height save.
                this.Height = a.Height;
                imgFirst.Top = 0;
                imgCenter.Top = 0;
                imgLast.Top = 0;
                imgFirst.Left = 0;
                imgCenter.Left = imgFirst.Left + imgFirst.Width;
                imgLast.Left = this.Width - imgLast.Width;
                imgCenter.Width = this.Width - imgFirst.Width - imgLast.Width;

            } else { // width save.
                // Example: Height 200, imgFirst 15 high and imgLast 25 high give the center Top 15
                // and height 160, and imgLast Top 175.
                this.Width = a.Width;
                imgFirst.Left = 0;
                imgCenter.Left = 0;
                imgLast.Left = 0;
                imgFirst.Top = 0;
                imgCenter.Top = imgFirst.Height;
                imgLast.Top = this.Height - imgLast.Height;
                imgCenter.Height = this.Height - imgFirst.Height - imgLast.Height;
            }
        }

        /// <summary>
        /// Clears both image slots of one child and blanks its cache entry; any failure while
        /// blanking is ignored.
        /// </summary>
        private void UnLoadImage(PictureBox target) {
            target.Image = null;
            target.BackgroundImage = null;
            try {
                LoadCache.Set(target.Name, "");
            }
            catch {
            }
        }

        /// <summary>
        /// Overload for the end images, which are set as foreground images.
        /// </summary>
        private void LoadImage(bool refreshCache, PictureBox target, string imgName) {
            LoadImage(refreshCache, target, imgName, false);
        }

        private void LoadImage(bool refreshCache, PictureBox target, string imgName, bool isBackGroundImage) {
            try {
                if (target == null) { return; }
                if (releasePath == "") return;

                // Nothing loads until a skin ID is set.
                if (talroRo.Product.appSetting.SkinID == "") return;

                skinTargetPath = releasePath.AddRight("\\") + @"Images\Skin\" + talroRo.Product.appSetting.SkinID + @"\";


                if (skinTargetPath == "") { return; }
                string cache = "";
                // Without a refresh, any cached entry for this child ends the call even if imgName
                // differs; LoadControl compensates by forcing a refresh whenever the combined
                // names change.
                if (!refreshCache) {
                    try {
                        cache = LoadCache.Get(target.Name);
                    }
                    catch {
                    }

                    if (cache.Validate() != "") {
                        return;
                    }
                }

                if (imgName == "") {
                    target.Image = null;
                    target.BackgroundImage = null;
                    LoadCache.Set(target.Name, "");
                } else {
                    string imgPath = skinTargetPath + imgName;
                    if (System.IO.File.Exists(imgPath)) {
                        Image img = Image.FromFile(imgPath);
                        if (img != null) {
                            // The center image is set as a background image so it fills the
                            // stretched box; only its cross dimension comes from the file, while
                            // ReAlignControl sets its length.
                            if (isBackGroundImage) {
                                target.Image = null;
                                target.BackgroundImage = img;

                                if (direction == SkinBarDirection.LeftAndRight) { // height save.
                                    target.Height = img.Height;
                                } else { // width save.
                                    target.Width = img.Width;
                                }
                            } else {
                                // End images give the child their file's exact size.
                                target.BackgroundImage = null;
                                target.Image = img;
                                target.Width = img.Width;
                                target.Height = img.Height;
                            }
                            // The cache entry is written only after a file was actually loaded.
                            LoadCache.Set(target.Name, imgName);
                        }
                    } else {
                        // A missing file clears the child and blanks its cache entry.
                        target.Image = null;
                        target.BackgroundImage = null;
                        LoadCache.Set(target.Name, "");
                    }
                }
            } catch (Exception ex) {
                // Any exception, for example from reading a file that is not a valid image, is
                // shown in a message box instead of propagating.
                MessageBoxEx.Show(ex.ToString());
            }
        }


        private void LoadControl() {
            // Outside design mode the setters and the Move, Resize and Paint handlers load
            // nothing; only a direct call to LoadControl(bool) does.
            if (!this.DesignMode) return;

            LoadControl(false);
        }


        public  void LoadControl(bool refreshFileNow) {



            if (preventPaint) return; // prevent Loop!

            if (releasePath == "" && this.DesignMode) releasePath = talroRo.Product.devSetting.ReleasePath.Validate();
            if (releasePath == "") return;

            string targetPath = releasePath.AddRight("\\") + @"Images\Skin\" + talroRo.Product.appSetting.SkinID+ @"\";

            if (targetPath == "") return;

            // FindForm returns null while the control is not on a form; reading Name then throws,
            // the catch swallows it, and the empty name ends the call.
            if (frmParent == null) frmParent = this.FindForm();

            string frmName = "";

            try { // load form name for unloaded control.
                frmName = frmParent.Name;
            } catch {
            }

            if (frmName == "") { return; }

            // Example: form frmMain and control barTop read targetPath + "frmMain__barTop.ski".
            // Its imageName holds up to four parts split on "||": first, center and last image
            // names, then the direction as an integer, e.g. "a.png||b.png||c.png||1".
            if (this.DesignMode & refreshFileNow) {
                string path = targetPath + frmName + "__" + this.Name + ".ski";
                if (File.Exists(path)) {
                    XmlSerializer d = new XmlSerializer(typeof(SkinItemInfo));
                    Stream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    SkinItemInfo xmlBack = (SkinItemInfo)d.Deserialize(fileStream);
                    fileStream.Close();
                    // Set so the assignments below, whose setters call LoadControl, return at
                    // once; work is written to the field directly, bypassing its setter.
                    preventPaint = true;

                    string[] splitStr = xmlBack.imageName.Split("||");
                    if (splitStr.Length >= 1) ImageNameFirst = splitStr[0];
                    if (splitStr.Length >= 2) ImageNameCenter = splitStr[1];
                    if (splitStr.Length >= 3) ImageNameLast = splitStr[2];
                    if (splitStr.Length >= 4) BarDirection = (SkinBarDirection)splitStr[3].ToInteger();
                    LeftPoint = xmlBack.left;
                    TopPoint = xmlBack.top;
                    WidthPoint = xmlBack.width;
                    Desc = xmlBack.desc;
                    HeightPoint = xmlBack.height;
                    work = (SkinImageWork)xmlBack.specialWork;
                    preventPaint = false;
                }
            }


            // Child index 0 puts the panel at the front of the z-order, above the three images.
            if (this.DesignMode && SkinDescPanel == null) {
                SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
                this.Controls.Add((Control)SkinDescPanel);
                this.Controls.SetChildIndex(SkinDescPanel, 0);
            }


            preventPaint = true;
            if (c_preview) {
                talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);
                // cc becomes true when any image name changed since the last preview load or when
                // a refresh was requested, and it is passed to all three loads.
                bool cc = false;
                if (last_imgMark != ImageNameFirst + ImageNameCenter + ImageNameLast) {
                    cc = true;
                    last_imgMark = ImageNameFirst + ImageNameCenter + ImageNameLast;
                }

                if (refreshFileNow) { cc = true; }

                LoadImage(cc, imgFirst, ImageNameFirst);
                LoadImage(cc, imgCenter, ImageNameCenter, true);
                LoadImage  (cc, imgLast, ImageNameLast);

                // Alignment runs after loading because it reads the loaded image sizes.
                ReAlignControl();
            } else {
                talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
            }

            preventPaint = false;
            isPainted = true;

        }

        /// <summary>
        /// Releases the designer component container when one exists, then the PictureBox itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three child picture boxes and wires Move, Resize and Paint to the load
        /// handlers. The end boxes use AutoSize while the center box does not, so ReAlignControl
        /// can stretch it.
        /// </summary>
        private void InitializeComponent() {
            this.imgFirst = new PictureBox();
            this.imgCenter = new PictureBox();
            this.imgLast = new PictureBox();
            ((ISupportInitialize)this.imgFirst).BeginInit();
            ((ISupportInitialize)this.imgCenter).BeginInit();
            ((ISupportInitialize)this.imgLast).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // imgFirst
            // 
            this.imgFirst.BackColor = Color.Transparent;
            this.imgFirst.Location = new Point(17, 17);
            this.imgFirst.Name = "imgFirst";
            this.imgFirst.Size = new Size(100, 50);
            this.imgFirst.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgFirst.TabIndex = 1;
            this.imgFirst.TabStop = false;
            // 
            // imgCenter
            // 
            this.imgCenter.BackColor = Color.Transparent;
            this.imgCenter.Location = new Point(114, 17);
            this.imgCenter.Name = "imgCenter";
            this.imgCenter.Size = new Size(100, 50);
            this.imgCenter.TabIndex = 2;
            this.imgCenter.TabStop = false;
            // 
            // imgLast
            // 
            this.imgLast.BackColor = Color.Transparent;
            this.imgLast.Location = new Point(17, 101);
            this.imgLast.Name = "imgLast";
            this.imgLast.Size = new Size(100, 50);
            this.imgLast.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgLast.TabIndex = 3;
            this.imgLast.TabStop = false;
            // 
            // SkinBar
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.imgLast);
            this.Controls.Add(this.imgCenter);
            this.Controls.Add(this.imgFirst);
            this.Cursor = Cursors.Default;
            this.ImeMode = ImeMode.NoControl;
            this.Move += new EventHandler(this.Bar_Move);
            this.Resize += new EventHandler(this.Bar_Resize);
            this.Paint += new PaintEventHandler(this.Bar_Paint);
            ((ISupportInitialize)this.imgFirst).EndInit();
            ((ISupportInitialize)this.imgCenter).EndInit();
            ((ISupportInitialize)this.imgLast).EndInit();
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
