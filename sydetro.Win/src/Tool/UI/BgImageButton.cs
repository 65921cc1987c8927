/*
 * Turns a PictureBox into an image button that shows one of five state images (normal, hover,
 * click, disabled, selected) as its BackgroundImage and draws a caption over it. The caption takes
 * the colour paired with whichever state image is showing. Mouse handlers swap the image directly,
 * while DoButton recomputes it from the UseSelected, isSelected and Enabled flags. DoButton only
 * fills an empty BackgroundImage, so callers that want a fresh choice clear it first. Property
 * setters, and the handler for enabled changes, all route through DoButton so the image, control
 * size and caption stay in step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public class BgImageButton : PictureBox
    {
        /// <summary>
        /// One image per button state; any may stay null, and DoButton falls back through the
        /// others in a fixed order.
        /// </summary>
        Image imageSelect = null;
        Image imageNormal = null;
        Image imageHover = null;
        Image imageClick = null;
        Image imageDisable = null;

        /// <summary>
        /// Caption colours paired with the state images above; Paint picks one by matching the
        /// current BackgroundImage against each image, defaulting to black.
        /// </summary>
        Color colorSelect = Color.Black;
        Color colorNormal = Color.Black;
        Color colorHover = Color.Black;
        Color colorClick = Color.Black;
        Color colorDisable = Color.Black;

        /// <summary>
        /// _UseSelected turns on toggle mode, in which mouse handlers stop swapping images and
        /// _isSelected decides between the selected image and the usual ones.
        /// </summary>
        bool _isSelected = false;
        bool _UseSelected = false;

        string _lblText = "";
        StringAlignment _LineAlignment = StringAlignment.Center;
        StringAlignment _Alignment = StringAlignment.Center;
        /// <summary>
        /// Regular caption font; _SelFont is the bold variant used only while the button is
        /// selected, enabled and in selection mode.
        /// </summary>
        Font _Font = new Font("나눔고딕", 9, FontStyle.Regular);
        Font _SelFont = new Font("나눔고딕", 9, FontStyle.Bold);

        private IContainer components = null;

        public BgImageButton()
        {
            // Event wiring and default size are set here before the paint styles below are
            // applied.
            InitializeComponent();

            //// 더블버퍼링
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Buffered user painting keeps the image swap and caption redraw from flickering on
            // each state change.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }


        [Localizable(true)]
        [Description("Images Text")]
        [Category("VELRANIA")]
        public string ImageText
        {
            get
            {
                return _lblText;
            }
            set
            {
                _lblText = value;
            }
        }
        [Description("Text Vertical Align")]
        [Category("VELRANIA")]
        public StringAlignment LineAlignment
        {
            get
            {
                return _LineAlignment;
            }
            set
            {
                _LineAlignment = value;
            }
        }
        [Description("Text Vertical Align")]
        [Category("VELRANIA")]
        public StringAlignment Alignment
        {
            get
            {
                return _Alignment;
            }
            set
            {
                _Alignment = value;
            }
        }
        [Localizable(true)]
        [Description("text Font")]
        [Category("VELRANIA")]
        public Font Font
        {
            get
            {
                return _Font;
            }
            set
            {
                _Font = value;
            }
        }
        [Localizable(true)]
        [Description("text Font")]
        [Category("VELRANIA")]
        public Font SelFont
        {
            get
            {
                return _SelFont;
            }
            set
            {
                _SelFont = value;
            }
        }
         
        /// <summary>
        /// Resizes the control to match its current image, e.g. a 120x40 image turns a 50x50
        /// control into 120x40; with no image the size is left alone.
        /// </summary>
        private void CheckSize()
        {
            if (BackgroundImage != null)
            {
                if (Width != BackgroundImage.Width) Width = BackgroundImage.Width;
                if (Height != BackgroundImage.Height) Height = BackgroundImage.Height;
            }
        }

        /// <summary>
        /// True only when nothing is showing and a selected image exists, the same test DoButton
        /// uses to show the selected image.
        /// </summary>
        public bool CanSelectedImage()
        {
            bool ret = false;
            if (BackgroundImage == null && imageSelect != null) ret = true;
            return ret;
        }

        /// <summary>
        /// Chooses an image only where BackgroundImage is null. With a selected image set, an
        /// enabled selected button shows it and returns early. Without one, e.g. with only
        /// imageNormal set, DoSelectedImage stays false and the enabled chain below picks
        /// imageNormal.
        /// </summary>
        void DoButton()
        {
            bool DoSelectedImage = false;

            if(UseSelected)
            {
                if (isSelected)
                {
                    if (Enabled)
                    {
                        if (BackgroundImage == null && imageSelect != null)
                        {
                            BackgroundImage = imageSelect;
                            DoSelectedImage = true;
                        } 
                    }
                    else
                    {
                        // Disabled while selected: prefers the disabled image, then normal, hover,
                        // click and selected; any hit returns early, skipping CheckSize and
                        // Invalidate.
                        if (BackgroundImage == null && imageDisable != null)
                        {
                            BackgroundImage = imageDisable;
                            DoSelectedImage = true;
                        }
                        if (BackgroundImage == null && imageNormal != null)
                        {
                            BackgroundImage = imageNormal;
                            DoSelectedImage = true;
                        }
                        if (BackgroundImage == null && imageHover != null)
                        {
                            BackgroundImage = imageHover;
                            DoSelectedImage = true;
                        }
                        if (BackgroundImage == null && imageClick != null)
                        {
                            BackgroundImage = imageClick;
                            DoSelectedImage = true;
                        }
                        if (BackgroundImage == null && imageSelect != null)
                        {
                            BackgroundImage = imageSelect;
                            DoSelectedImage = true; 
                        }
                    }
                }
                else
                { 
                    // Unselected in selection mode fills from normal first and never sets
                    // DoSelectedImage, so the general chains below run but find the image already
                    // set.
                    if (BackgroundImage == null && imageNormal != null)
                    {
                        BackgroundImage = imageNormal;
                    }
                    if (BackgroundImage == null && imageHover != null)
                    {
                        BackgroundImage = imageHover;
                    }
                    if (BackgroundImage == null && imageClick != null)
                    {
                        BackgroundImage = imageClick;
                    }
                    if (BackgroundImage == null && imageDisable != null)
                    {
                        BackgroundImage = imageDisable;
                    }
                    if (BackgroundImage == null && imageSelect != null)
                    {
                        BackgroundImage = imageSelect;
                    }
                }

                if (DoSelectedImage)
                {
                    return;
                }
            }

            // Enabled fallback order is normal, hover, click, disabled, selected; each step is
            // skipped once an earlier one has filled BackgroundImage.
            if (Enabled)
            {
                if (BackgroundImage == null && imageNormal != null)
                {
                    BackgroundImage = imageNormal;
                }
                if (BackgroundImage == null && imageHover != null)
                {
                    BackgroundImage = imageHover;
                }
                if (BackgroundImage == null && imageClick != null)
                {
                    BackgroundImage = imageClick;
                }
                if (BackgroundImage == null && imageDisable != null)
                {
                    BackgroundImage = imageDisable;
                }
                if (BackgroundImage == null && imageSelect != null)
                {
                    BackgroundImage = imageSelect;
                }
            }
            else
            {
                // Disabled order puts the disabled image first, then the same sequence as the
                // enabled case.
                if (BackgroundImage == null && imageDisable != null)
                {
                    BackgroundImage = imageDisable;
                }
                if (BackgroundImage == null && imageNormal != null)
                {
                    BackgroundImage = imageNormal;
                }
                if (BackgroundImage == null && imageHover != null)
                {
                    BackgroundImage = imageHover;
                }
                if (BackgroundImage == null && imageClick != null)
                {
                    BackgroundImage = imageClick;
                }
                if (BackgroundImage == null && imageSelect != null)
                {
                    BackgroundImage = imageSelect;
                }
            }

            // Size and repaint follow the choice so the caption colour, which depends on the
            // image, is redrawn too.
            CheckSize();

            Invalidate();
        }
        
        private void BgImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            // In selection mode, or while disabled, the mouse leaves the image alone; otherwise
            // pressing shows the click image if one is set.
            if (UseSelected) return;
            if (!Enabled) return;
            if (imageClick != null)
            {
                BackgroundImage = imageClick;
            }
        }

        private void BgImageButton_MouseHover(object sender, System.EventArgs e)
        {
            // MouseHover fires after the pointer rests over the control, not on entry, so the
            // hover image appears after a short delay.
            if (UseSelected) return;
            if (!Enabled) return;
            if (imageHover != null)
            {
                BackgroundImage = imageHover;
            }
        }

        private void BgImageButton_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving restores the normal image, undoing hover or click images; without a normal
            // image the last one stays.
            if (UseSelected) return;
            if (!Enabled) return;
            if (imageNormal != null)
            {
                BackgroundImage = imageNormal;
            } 
        }

        private void BgImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button returns to the normal image even while the pointer is still
            // over the control.
            if (UseSelected) return;
            if (!Enabled) return;
            if (imageNormal != null)
            {
                BackgroundImage = imageNormal;
            }
        }

        private void BgImageButton_EnabledChanged(object sender, System.EventArgs e)
        {
            // Clearing first lets DoButton's fill-if-empty chains choose the image for the new
            // enabled state.
            BackgroundImage = null;
            DoButton();
        }

        private void BgImageButton_Layout(object sender, LayoutEventArgs e)
        {
            if (e.AffectedControl == this)
            {
                try
                {
                }
                catch
                {

                }
            }
        }

        [Description("선택 여부")]
        [Category("is Button Selected")]
        public bool isSelected {
            // Setting always clears the image and recomputes, even when the value is unchanged.
            get => _isSelected;
            set
            {
                _isSelected = value;
                BackgroundImage = null;
                DoButton();
            }
        }

        [Description("선택 사용 여부")]
        [Category("is Button Selected")]
        public bool UseSelected
        {
            get => _UseSelected;
            // Only an actual change triggers DoButton, and the current image is not cleared, so it
            // stays unless nothing was showing.
            set
            {
                if (_UseSelected != value)
                {
                    _UseSelected = value;
                    DoButton();
                }
            }
        }

        [Description("Image of selected status.")]
        [Category("VELRANIA")]
        public Image ButtonSelect
        {
            get { return imageSelect; }
            // Assigning a selected or normal image shows it at once, replacing the current image.
            // The hover, click and disabled setters only fill an empty control.
            set
            {
                imageSelect = value;
                if (imageSelect != null) { BackgroundImage = imageSelect; }
                DoButton();
            }
        }

        [Description("Image of general status.")]
        [Category("VELRANIA")]
        public Image ButtonNormal
        {
            get { return imageNormal; }
            set
            {
                imageNormal = value;
                if (imageNormal != null) { BackgroundImage = imageNormal; }
                DoButton();
            }
        }

        [Description("Image when mouse is placed.")]
        [Category("VELRANIA")]
        public Image ButtonHover
        {
            get { return imageHover; }
            set
            {
                // DoButton here changes nothing if an image is already showing; the new hover
                // image appears on the next hover.
                imageHover = value;
                DoButton();
            }
        }

        [Description("Image of status when pressing mouse.")]
        [Category("VELRANIA")]
        public Image ButtonClick
        {
            get { return imageClick; }
            set
            {
                imageClick = value;
                DoButton();
            }
        }

        [Description("Image at the time of Enable=False.")]
        [Category("VELRANIA")]
        public Image ButtonDisable
        {
            get { return imageDisable; }
            set
            {
                imageDisable = value;
                DoButton();
            }
        }

        [Description("color of selected status.")]
        [Category("VELRANIA")]
        public Color ColorSelect
        {
            get { return colorSelect; }
            set
            {
                // Colour setters call DoButton mainly for its repaint, so the caption picks up the
                // new colour.
                colorSelect = value;
                DoButton();
            }
        }

        [Description("color of general status.")]
        [Category("VELRANIA")]
        public Color ColorNormal
        {
            get { return colorNormal; }
            set
            {
                colorNormal = value;
                DoButton();
            }
        }

        [Description("color when mouse is placed.")]
        [Category("VELRANIA")]
        public Color ColorHover
        {
            get { return colorHover; }
            set
            {
                colorHover = value;
                DoButton();
            }
        }

        [Description("color of status when pressing mouse.")]
        [Category("VELRANIA")]
        public Color ColorClick
        {
            get { return colorClick; }
            set
            {
                colorClick = value;
                DoButton();
            }
        }

        [Description("color at the time of Enable=False.")]
        [Category("VELRANIA")]
        public Color ColorDisable
        {
            get { return colorDisable; }
            set
            {
                colorDisable = value;
                DoButton();
            }
        }

        /// <summary>
        /// Draws only the caption; the state image is drawn as the background by the base control.
        /// </summary>
        private void BgImageButton_Paint(object sender, PaintEventArgs e)
        {
            Rectangle Tmp = ClientRectangle;

            // Applies the rendering settings from Var.RenderOption for the high-performance render
            // type before drawing text.
            Var.RenderOption(e.Graphics, RenderTypes.HiPerfomance);

            Color colSel = Color.Black;
            // Matching is by reference in the order hover, disabled, click, selected, normal. If
            // one Image is used for two states, the earlier one's colour wins. With no image
            // showing, the first state whose image is also null supplies the colour.
            if (BackgroundImage == imageHover)
            {
                colSel = colorHover;
            }
            else if (BackgroundImage == imageDisable)
            {
                colSel = colorDisable;
            }
            else if (BackgroundImage == imageClick)
            {
                colSel = colorClick;
            }
            else if (BackgroundImage == imageSelect)
            {
                colSel = colorSelect;
            } 
            else if (BackgroundImage == imageNormal)
            {
                colSel = colorNormal;
            }
            var pen = new Pen(colSel);
            StringFormat format = new StringFormat();
            format.LineAlignment = _LineAlignment;
            format.Alignment = _Alignment;
            Font selFont = _Font;
            // Bold font only while selection mode is on, the button is selected and it is enabled,
            // the same condition under which DoButton shows the selected image.
            if (UseSelected && isSelected && Enabled)
                selFont = _SelFont;
            // Text fills the whole client area, placed by the two alignment properties; an empty
            // caption draws nothing visible.
            e.Graphics.DrawString(_lblText, selFont, pen.Brush, new RectangleF(Tmp.Left, Tmp.Top, Tmp.Width, Tmp.Height), format);

        }

        /// <summary>
        /// Disposes the designer container if one exists, then lets the base control release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets default white background, hand cursor and 50x50 size, which CheckSize replaces once
        /// an image is shown. It also attaches every handler the class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BgImageButton
            // 
            this.BackColor = Color.White;
            this.Cursor = Cursors.Hand;
            this.Size = new Size(50, 50);
            this.EnabledChanged += new System.EventHandler(this.BgImageButton_EnabledChanged);
            this.Paint += new PaintEventHandler(this.BgImageButton_Paint);
            this.Layout += new LayoutEventHandler(this.BgImageButton_Layout);
            this.MouseDown += new MouseEventHandler(this.BgImageButton_MouseDown);
            this.MouseLeave += new System.EventHandler(this.BgImageButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.BgImageButton_MouseHover);
            this.MouseUp += new MouseEventHandler(this.BgImageButton_MouseUp);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
