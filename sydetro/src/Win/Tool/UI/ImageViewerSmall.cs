/*
 * A WinForms user control that wraps an imageViewer with a top panel of five zoom, fit and
 * full-window buttons and a bottom panel of status labels. Most public members hand straight off
 * to imageViewer1. Its ImageDoubleClick and AfterImagePaint events are relayed from the inner
 * viewer's events of the same names. The inner viewer's ImageInfoChanged fills the status labels
 * and a full-window notice string, and its imgLoadStatusChange enables or disables the buttons.
 * Layout is computed by hand in the Resize handler, which Load also calls once, and
 * InitializeComponent must run before any member touches a child control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Events;
using System.ComponentModel;
using System.Drawing.Imaging;
namespace sydetro.Win.Tool.UI
{
    public class ImageViewerSmall : System.Windows.Forms.UserControl
    {
        #region "自定義 event"
        /// <summary>Event from imageViewer1.ImageDoubleClick</summary>
        /// <param name="sender">From imageViewer1.sender</param>
        /// <param name="e">From imageViewer1.e</param>
        public event System.EventHandler<sydetro.Events.ImageDoubleClickArgs> ImageDoubleClick;
        /// <summary>do ImageDoubleClick event</summary>
        /// <param name="e">new ImageDoubleClickArgs</param>
        public void OnImageDoubleClick(sydetro.Events.ImageDoubleClickArgs e)
        {
            //Now notify the clients by invoking the event if it is not null, which means there are clients

            if (ImageDoubleClick != null)
            {
                // The sender passed on is this wrapper, not imageViewer1. When the call comes from
                // imageViewer1_ImageDoubleClick, the args object is the one the inner viewer
                // produced.
                ImageDoubleClick(this, e);
            }
        }
        /// <summary>Event AfterImagePaint</summary>
        public event System.EventHandler<sydetro.Events.AfterImagePaintArgs> AfterImagePaint;
        /// <summary>do AfterImagePaint event</summary>
        /// <param name="e">new AfterImagePaintArgs</param>
        public void OnAfterImagePaint(sydetro.Events.AfterImagePaintArgs e)
        {
            //Now notify the clients by invoking the event if it is not null, which means there are clients

            if (AfterImagePaint != null)
            {
                // Same relay pattern as OnImageDoubleClick: the inner viewer's args are passed
                // through with this control as sender.
                AfterImagePaint(this, e);
            }
        }
        #endregion


        /// <summary>
        /// Shows the captured pixel as "R,G,B" text, and is laid out flush against the right edge
        /// by the Resize handler.
        /// </summary>
        private System.Windows.Forms.Label StatusMouseColorTxt;
        /// <summary>
        /// Its BackColor is set to the captured pixel color, so it works as a swatch placed just
        /// left of the RGB text.
        /// </summary>
        private System.Windows.Forms.Label StatusMouseColor;
        /// <summary>
        /// Shows the file size in Byte, KByte or MByte, set only by the non-mouse branch of
        /// imageViewer1_ImageInfoChanged.
        /// </summary>
        private System.Windows.Forms.Label StatusFileSize;
        /// <summary>
        /// Shows the mouse position in control, scrolled-image and image coordinates; the Resize
        /// handler stretches it up to the color swatch.
        /// </summary>
        private System.Windows.Forms.Label StatusMousePoint;
        /// <summary>
        /// Shows "width x height x depth", and its text is also reused in the full-window notice.
        /// </summary>
        private System.Windows.Forms.Label StatusSize;

        /// <summary>
        /// The five buttons are disabled when the viewer reports UnloadImage and enabled on
        /// ImageLoadComplete; each click handler calls into imageViewer1.
        /// </summary>
        private ButtonEx btnImageZoomOut;

        private ButtonEx btnImageSourceSize;

        private ButtonEx btnImageZoomIn;

        private ButtonEx btnImageFull;

        private ButtonEx btnImageFittoScreen;

        private System.Windows.Forms.Panel PanBottom;
        /// <summary>imageViewer1</summary>
      
        public UI.imageViewer imageViewer1;
        
        /// <summary>PanTopButton</summary>
     
        public System.Windows.Forms.Panel PanTopButton;

        /// <summary>
        /// Backing field for PanBottomVisible, changed only by that property's setter.
        /// </summary>
        private bool _PanBottomVisible = true;

        #region "自訂變數"
               
        /// <summary>
        /// When true, a plain DoubleClick on the inner viewer toggles full window. ImageDoubleClick
        /// is relayed to subscribers whatever this flag holds.
        /// </summary>
        public bool DoubleClickFullWin = true;

        #endregion



        /// <summary>ImageViewerSmall</summary>
        public ImageViewerSmall()
        {
            InitializeComponent();
        }

        /// <summary>PanBottom</summary>
        public bool PanBottomVisible
        {
            set
            {
                _PanBottomVisible = value;
                // The field and the panel are set together, so the getter reports the last value
                // assigned.
                PanBottom.Visible = value;
            }
            get
            {
                return _PanBottomVisible;
            }
        }
        /// <summary>在SizeMode改變，或Win Resize的時候，先不把原圖UnLoadImage</summary>
        public bool BlockUnloadSourceImage
        {
            get
            {
                return this.imageViewer1.BlockUnloadSourceImage;
            }
            set
            {
                this.imageViewer1.BlockUnloadSourceImage = value;
            }
        }

        /// <summary>ImageViewerSmall_Load</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void ImageViewerSmall_Load(object sender, System.EventArgs e)
        {
            // The handler ignores its arguments, so passing nulls just runs the layout once when
            // the control loads.
            this.ImageViewerSmall_Resize((object)null, (System.EventArgs)null);
        }

        /// <summary>ImageViewerSmall_Resize</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void ImageViewerSmall_Resize(object sender, System.EventArgs e)
        {

            // Zero spacing makes the right-aligned status labels touch each other.
            int spWidth = 0; //stausStrip 元件間預設 Space

            Rectangle rect = base.ClientRectangle;
            // The labels are chained from the right edge. For example, a 400 px width and an 80 px
            // RGB label put it at Left 320; a 20 px swatch then sits at 300. With StatusMousePoint
            // at Left 150, that label's width becomes 150.
            this.StatusMouseColorTxt.Left = rect.Width - this.StatusMouseColorTxt.Width;
            this.StatusMouseColor.Left = this.StatusMouseColorTxt.Left - this.StatusMouseColor.Width - spWidth;
            this.StatusMousePoint.Width = this.StatusMouseColor.Left - this.StatusMousePoint.Left - spWidth;
            this.imageViewer1.Width = rect.Width;
            // The viewer fills what is left between its own Top and the bottom panel. For example,
            // 300 − 30 − 22 gives a height of 248.
            this.imageViewer1.Height = rect.Height - this.imageViewer1.Top - this.PanBottom.Height;
        }


        /// <summary>
        ///  Get or set the image placement mode.
        /// </summary>
        [Browsable(true), DefaultValue(ImageSizeMode.Normal), Category("Behavior")]
        public ImageSizeMode SizeMode
        {
            get
            {
                return this.imageViewer1.SizeMode;
            }
            set
            {
                this.imageViewer1.SizeMode = value;
            }
        }

        /// <summary>
        /// 讀取圖形Exif帶出的內容
        /// </summary>
        [Browsable(true), DefaultValue(false), Category("Behavior")]
        public bool ShowExif
        {
            get { return this.imageViewer1.ShowExif; }
            set { this.imageViewer1.ShowExif = value; }
        }

        /// <summary>
        /// 讀取圖形Exif的要跳過的內容
        /// </summary>
        [Browsable(true), Category("Behavior")]
        public String[] ExifSkipItem
        {
            get { return this.imageViewer1.ExifSkipItem; }
            set { this.imageViewer1.ExifSkipItem = value; }
        }
        /// <summary>
        /// Load image
        /// </summary>
        /// <param name="imgfileName">image name</param>
        /// <returns></returns>
        public bool LoadImage(String imgfileName)
        {
            // The current image is unloaded before every load, and the bool result comes straight
            // from imageViewer1.LoadImage.
            imageViewer1.UnLoadImage(true);
            return imageViewer1.LoadImage(imgfileName);
        }
        /// <summary>
        /// Load image
        /// </summary>
        /// <param name="imgObject">Bitmap object</param>
        public bool LoadImage(Bitmap imgObject)
        {
            this.imageViewer1.UnLoadImage(true);
            return this.imageViewer1.LoadImage(imgObject);
        }

        /// <summary>UnLoadImage</summary>
        public void UnLoadImage() { this.imageViewer1.UnLoadImage(true); }

        /// <summary>Forced Invalidate()</summary>
		public void ForcedInvalidate() { this.imageViewer1.ForcedInvalidate(); }

        /// <summary>Real Size Screen</summary>
        public void RealSizeScreen() { this.imageViewer1.RealSizeScreen(); }
        /// <summary>Fit To Screen</summary>
        public void FitToScreen() { this.imageViewer1.FitToScreen(); }

        /// <summary>Image Zoom Out</summary>
        public void ZoomOut()
        {
            this.imageViewer1.ZoomOut();
        }
        /// <summary>Zoom</summary>
        /// <param name="zoomValue">new zoom Value</param>
        public void Zoom(int zoomValue)
        {
            this.imageViewer1.Zoom(zoomValue);
        }
        /// <summary>Zoom</summary>
        /// <param name="zoomValue">new zoom Value</param>
        public void Zoom(float zoomValue)
        {
            this.imageViewer1.Zoom(zoomValue);
        }
        
        /// <summary>Image ZoomIn</summary>
        public void ZoomIn()
        {
            this.imageViewer1.ZoomIn();
        }

        /// <summary>Full window or Undo full window</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnImageFull_Click(object sender, System.EventArgs e)
        {
            this.imageViewer1.DoFullWindow();
        }

        /// <summary>Fit image to screen</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnImageFittoScreen_Click(object sender, System.EventArgs e)
        {
            // The chained assignment sets imageViewer1.SizeMode directly and again through this
            // control's SizeMode property, then asks the viewer to fit.
            this.SizeMode = this.imageViewer1.SizeMode = ImageSizeMode.FitToScreen;
            this.imageViewer1.FitToScreen();
        }

        /// <summary>Source size image</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnImageSourceSize_Click(object sender, System.EventArgs e)
        {
            // The mode goes back to Normal before RealSizeScreen, mirroring the fit button.
            this.SizeMode = this.imageViewer1.SizeMode = ImageSizeMode.Normal;
            this.imageViewer1.RealSizeScreen();
        }

        /// <summary>Image ZoomIn</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnImageZoomIn_Click(object sender, System.EventArgs e)
        {
            this.imageViewer1.ZoomIn();
        }

        /// <summary>Image ZoomOut</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnImageZoomOut_Click(object sender, System.EventArgs e)
        {
            this.imageViewer1.ZoomOut();
        }

        #region "imageViewer元件事件"

        /// <summary>ImageInfoChange</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ImageInfoChangeEventArgs</param>
        private void imageViewer1_ImageInfoChanged(object sender, sydetro.Events.ImageInfoChangeEventArgs e)
        {
            // A null or empty name clears the text of all five labels, but StatusMouseColor's
            // BackColor keeps its last color.
            if (e.imageName == null || e.imageName == "")
            {
                this.StatusSize.Text = "";
                this.StatusFileSize.Text = "";
                this.StatusMousePoint.Text = "";
                this.StatusMouseColor.Text = "";
                this.StatusMouseColorTxt.Text = "";
            }
            else
            {
                if (e.isMouseEvents)
                {
                    this.StatusMousePoint.Text = "X:" + e.MouseLocation.X + ",Y:" + e.MouseLocation.Y;
                    // AutoScrollPosition is negative when scrolled, so negating it adds the scroll
                    // offset, and dividing by Zoom maps to image pixels. For example, scroll X
                    // −200, mouse X 50 and zoom 2 give (200 + 50) / 2 = 125, and the int cast
                    // truncates.
                    this.StatusMousePoint.Text += " iX:" + (int)((-e.AutoScrollPosition.X + e.MouseLocation.X) / e.Zoom) + ",iY:" + (int)((-e.AutoScrollPosition.Y + e.MouseLocation.Y) / e.Zoom);
                    this.StatusMousePoint.Text += " imgX:" + e.MouseInImage.X + ",imgY:" + e.MouseInImage.Y;
                    // When no color was captured, the previous RGB text and swatch stay on screen.
                    if (e.isColorCaptured)
                    {
                        this.StatusMouseColorTxt.Text = e.ColorCapture.R + "," + e.ColorCapture.G + "," + e.ColorCapture.B;

                        this.StatusMouseColor.BackColor = e.ColorCapture;
                    }
                }
                else
                {
                    string sColor = "";

                    // The PixelFormat is mapped to a short depth tag, for example Format24bppRgb
                    // to "24b". Formats not listed fall back to the enum's name.
                    if (e.imageFixelFormat == PixelFormat.Format8bppIndexed) { sColor = "8b"; }
                    else if (e.imageFixelFormat == PixelFormat.Format16bppArgb1555 ||
                         e.imageFixelFormat == PixelFormat.Format16bppGrayScale ||
                         e.imageFixelFormat == PixelFormat.Format16bppRgb555 ||
                         e.imageFixelFormat == PixelFormat.Format16bppRgb565) { sColor = "16b"; }
                    else if (e.imageFixelFormat == PixelFormat.Format24bppRgb) { sColor = "24b"; }
                    else if (e.imageFixelFormat == PixelFormat.Format32bppArgb ||
                           e.imageFixelFormat == PixelFormat.Format32bppPArgb ||
                           e.imageFixelFormat == PixelFormat.Format32bppRgb) { sColor = "24b"; }
                    else
                        sColor = e.imageFixelFormat.ToString();

                    this.StatusSize.Text = e.imageSize.Width + " x " + e.imageSize.Height + " x " + sColor;

                    // Thresholds are 1024 and 1024 × 1024 bytes, so 500 shows "500Byte" and 2048
                    // shows "2KByte".
                    if (e.fileSize < 1024)
                        this.StatusFileSize.Text = e.fileSize + "Byte";
                    else if (e.fileSize < 1024 * 1024)
                        this.StatusFileSize.Text = e.fileSize / 1024 + "KByte";
                    else
                        this.StatusFileSize.Text = (e.fileSize / 1024 / 1024) + "MByte";
                }

                // This runs for mouse updates too. In that case it reuses the size and file-size
                // texts left by the last non-mouse update.
                this.imageViewer1.DoFullWindowNotice(e.imageOnlyName + "  " + this.StatusSize.Text + " (" + this.StatusFileSize.Text + ")");
            }
        }

        /// <summary>
        /// 圖形載入狀態改變
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void imageViewer1_imgLoadStatusChange(object sender, sydetro.Events.imgLoadStatusChangeEventArgs e)
        {
            // Statuses other than complete and unload leave the buttons as they are.
            if (e.LoadStatus == ImageLoadStatus.ImageLoadComplete)
            {
                this.btnImageFittoScreen.Enabled = this.btnImageFull.Enabled = this.btnImageSourceSize.Enabled = this.btnImageZoomIn.Enabled = this.btnImageZoomOut.Enabled = true;



            }
            else if (e.LoadStatus == ImageLoadStatus.UnloadImage)
            {
                this.btnImageFittoScreen.Enabled = this.btnImageFull.Enabled = this.btnImageSourceSize.Enabled = this.btnImageZoomIn.Enabled = this.btnImageZoomOut.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to the inner viewer's MouseClick in InitializeComponent but does nothing.
        /// </summary>
        private void imageViewer1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>Image double click, to show full image window</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void imageViewer1_DoubleClick(object sender, System.EventArgs e)
        {

            // DoFullWindow is called here only when DoubleClickFullWin is set.
            if (DoubleClickFullWin)
                this.imageViewer1.DoFullWindow();

        }
        /// <summary>Image After Paint</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">AfterImagePaintArgs</param>
        private void imageViewer1_AfterImagePaint(object sender, sydetro.Events.AfterImagePaintArgs e)
        {
            // Subscribers receive the inner viewer's args unchanged, with this control as sender.
            this.OnAfterImagePaint(e);
        }

        /// <summary>Image Double Click</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ImageDoubleClickArgs</param>
        private void imageViewer1_ImageDoubleClick(object sender, sydetro.Events.ImageDoubleClickArgs e)
        {
            // Relayed whether or not DoubleClickFullWin triggered a full-window toggle.
            this.OnImageDoubleClick(e);
        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns components, so that branch finds null. The child
        /// controls are disposed by the base Control disposal through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the children are built, wired and placed, and resumed at the
        /// end. The viewer starts in the UnloadImage status with FitToScreen sizing. Positions and
        /// sizes come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageViewerSmall));
            imgContolStruct imageControlSource = new imgContolStruct();
            this.StatusMouseColorTxt = new Label();
            this.StatusMouseColor = new Label();
            this.StatusFileSize = new Label();
            this.StatusMousePoint = new Label();
            this.StatusSize = new Label();
            this.PanTopButton = new Panel();
            this.PanBottom = new Panel();
            this.imageViewer1 = new imageViewer();
            this.btnImageFull = new ButtonEx();
            this.btnImageFittoScreen = new ButtonEx();
            this.btnImageZoomIn = new ButtonEx();
            this.btnImageSourceSize = new ButtonEx();
            this.btnImageZoomOut = new ButtonEx();
            this.PanTopButton.SuspendLayout();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusMouseColorTxt
            // 
            this.StatusMouseColorTxt.AutoEllipsis = true;
            this.StatusMouseColorTxt.BackColor = SystemColors.Control;
            this.StatusMouseColorTxt.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.StatusMouseColorTxt, "StatusMouseColorTxt");
            this.StatusMouseColorTxt.Name = "StatusMouseColorTxt";
            this.StatusMouseColorTxt.UseCompatibleTextRendering = true;
            // 
            // StatusMouseColor
            // 
            this.StatusMouseColor.AutoEllipsis = true;
            this.StatusMouseColor.BackColor = SystemColors.Control;
            this.StatusMouseColor.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.StatusMouseColor, "StatusMouseColor");
            this.StatusMouseColor.Name = "StatusMouseColor";
            this.StatusMouseColor.UseCompatibleTextRendering = true;
            // 
            // StatusFileSize
            // 
            this.StatusFileSize.AutoEllipsis = true;
            this.StatusFileSize.BackColor = SystemColors.Control;
            this.StatusFileSize.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.StatusFileSize, "StatusFileSize");
            this.StatusFileSize.Name = "StatusFileSize";
            this.StatusFileSize.UseCompatibleTextRendering = true;
            // 
            // StatusMousePoint
            // 
            this.StatusMousePoint.AutoEllipsis = true;
            this.StatusMousePoint.BackColor = SystemColors.Control;
            this.StatusMousePoint.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.StatusMousePoint, "StatusMousePoint");
            this.StatusMousePoint.Name = "StatusMousePoint";
            this.StatusMousePoint.UseCompatibleTextRendering = true;
            // 
            // StatusSize
            // 
            this.StatusSize.AutoEllipsis = true;
            this.StatusSize.BackColor = SystemColors.Control;
            this.StatusSize.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.StatusSize, "StatusSize");
            this.StatusSize.Name = "StatusSize";
            this.StatusSize.UseCompatibleTextRendering = true;
            // 
            // PanTopButton
            // 
            this.PanTopButton.Controls.Add(this.btnImageFull);
            this.PanTopButton.Controls.Add(this.btnImageFittoScreen);
            this.PanTopButton.Controls.Add(this.btnImageZoomIn);
            this.PanTopButton.Controls.Add(this.btnImageSourceSize);
            this.PanTopButton.Controls.Add(this.btnImageZoomOut);
            resources.ApplyResources(this.PanTopButton, "PanTopButton");
            this.PanTopButton.Name = "PanTopButton";
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.StatusSize);
            this.PanBottom.Controls.Add(this.StatusMousePoint);
            this.PanBottom.Controls.Add(this.StatusMouseColorTxt);
            this.PanBottom.Controls.Add(this.StatusFileSize);
            this.PanBottom.Controls.Add(this.StatusMouseColor);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // imageViewer1
            // 
            this.imageViewer1.BackColor = SystemColors.ControlDarkDark;
            this.imageViewer1.BorderColor = Color.Silver;
            this.imageViewer1.BorderSize = 0;
            this.imageViewer1.Cursor = Cursors.Cross;
            resources.ApplyResources(this.imageViewer1, "imageViewer1");
            this.imageViewer1.imageControlSource = imageControlSource;
            this.imageViewer1.imgLoadStatus = ImageLoadStatus.UnloadImage;
            this.imageViewer1.IsFitToScreenMode = false;
            this.imageViewer1.isFullWindow = false;
            this.imageViewer1.LoadImgThread = true;
            this.imageViewer1.Name = "imageViewer1";
            this.imageViewer1.PreventDraw = false;
            this.imageViewer1.RullerUnit = 1D;
            this.imageViewer1.ShowExif = false;
            this.imageViewer1.ShowRuller = false;
            this.imageViewer1.SizeMode = ImageSizeMode.FitToScreen;
            this.imageViewer1.ZoomFactor = 1F;
            this.imageViewer1.ImageDoubleClick += new System.EventHandler<sydetro.Events.ImageDoubleClickArgs>(this.imageViewer1_ImageDoubleClick);
            this.imageViewer1.ImageInfoChanged += new sydetro.Events.ImageInfoChangeEventHandler(this.imageViewer1_ImageInfoChanged);
            this.imageViewer1.imgLoadStatusChange += new sydetro.Events.imgLoadStatusChangeEventHandler(this.imageViewer1_imgLoadStatusChange);
            this.imageViewer1.AfterImagePaint += new System.EventHandler<sydetro.Events.AfterImagePaintArgs>(this.imageViewer1_AfterImagePaint);
            this.imageViewer1.DoubleClick += new System.EventHandler(this.imageViewer1_DoubleClick);
            this.imageViewer1.MouseClick += new MouseEventHandler(this.imageViewer1_MouseClick);
            // 
            // btnImageFull
            // 
            this.btnImageFull.BackgroundImage = Properties.Resources.btn_back;
            this.btnImageFull.ButtonImage = Properties.Resources.icon_screen;
            resources.ApplyResources(this.btnImageFull, "btnImageFull");
            this.btnImageFull.Name = "btnImageFull";
            this.btnImageFull.UseVisualStyleBackColor = true;
            this.btnImageFull.Click += new System.EventHandler(this.btnImageFull_Click);
            // 
            // btnImageFittoScreen
            // 
            this.btnImageFittoScreen.BackgroundImage = Properties.Resources.btn_back;
            this.btnImageFittoScreen.ButtonImage = Properties.Resources.btn_fit;
            resources.ApplyResources(this.btnImageFittoScreen, "btnImageFittoScreen");
            this.btnImageFittoScreen.Name = "btnImageFittoScreen";
            this.btnImageFittoScreen.UseVisualStyleBackColor = true;
            this.btnImageFittoScreen.Click += new System.EventHandler(this.btnImageFittoScreen_Click);
            // 
            // btnImageZoomIn
            // 
            this.btnImageZoomIn.BackgroundImage = Properties.Resources.btn_back;
            this.btnImageZoomIn.ButtonImage = Properties.Resources.btn_plus;
            resources.ApplyResources(this.btnImageZoomIn, "btnImageZoomIn");
            this.btnImageZoomIn.Name = "btnImageZoomIn";
            this.btnImageZoomIn.UseVisualStyleBackColor = true;
            this.btnImageZoomIn.Click += new System.EventHandler(this.btnImageZoomIn_Click);
            // 
            // btnImageSourceSize
            // 
            this.btnImageSourceSize.BackgroundImage = Properties.Resources.btn_back;
            this.btnImageSourceSize.ButtonImage = Properties.Resources.btn_chart;
            resources.ApplyResources(this.btnImageSourceSize, "btnImageSourceSize");
            this.btnImageSourceSize.Name = "btnImageSourceSize";
            this.btnImageSourceSize.UseVisualStyleBackColor = true;
            this.btnImageSourceSize.Click += new System.EventHandler(this.btnImageSourceSize_Click);
            // 
            // btnImageZoomOut
            // 
            this.btnImageZoomOut.BackgroundImage = Properties.Resources.btn_back;
            this.btnImageZoomOut.ButtonImage = Properties.Resources.btn_minus;
            resources.ApplyResources(this.btnImageZoomOut, "btnImageZoomOut");
            this.btnImageZoomOut.Name = "btnImageZoomOut";
            this.btnImageZoomOut.UseVisualStyleBackColor = true;
            this.btnImageZoomOut.Click += new System.EventHandler(this.btnImageZoomOut_Click);
            // 
            // ImageViewerSmall
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.imageViewer1);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.PanTopButton);
            this.Name = "ImageViewerSmall";
            this.Load += new System.EventHandler(this.ImageViewerSmall_Load);
            this.Resize += new System.EventHandler(this.ImageViewerSmall_Resize);
            this.PanTopButton.ResumeLayout(false);
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null because nothing in InitializeComponent adds to it.
        /// </summary>
        private IContainer components = null;

    }
}
