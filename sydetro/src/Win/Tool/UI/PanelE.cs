/*
 * Draws a panel that can show a background image with stretched right and bottom edges or a
 * border, a padded button image, a main text and a second right-hand text. It can also act as a
 * clickable button. Property setters store a value and then either repaint, rebuild the button
 * image through RefreshImage, or re-run ClickMode. PanelE_Paint draws in a fixed order: background
 * or border first, then the button image, which decides how much width the text loses, then the
 * main text, then the right text. The mouse handlers keep two flags, pressed and hovered, and
 * ClickMode turns them into border settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Panel built on PanelD that reads PanelD's border members (BorderSetType, the four
    /// BorderColor properties, DrawBorder) to show click feedback.
    /// </summary>
    public class PanelE : PanelD
    {
        /// <summary>
        /// When set, replaces the border drawing in PanelE_Paint; when null, the border is drawn
        /// instead.
        /// </summary>
        Image _ImageBack = null;


        /// <summary>
        /// Strip widths, in source pixels, that are taken from the image's right and bottom edges
        /// and stretched to the control's edges; a value of 0 draws nothing for that edge.
        /// </summary>
        int RightCopyPixel = 1;
        int BottomCopyPixel = 1;

        /// <summary>
        /// Width in pixels of the background image's right edge that is stretched.
        /// </summary>
        [Category("VELRANIA - Background")]
        [Description("Image Right Border Pixel")]
        public int ImageRightPixel
        {
            // Each setter in this class compares the new value with the stored one first, so
            // assigning the same value causes no repaint or rebuild.
            get { return RightCopyPixel; }
            set
            {
                if (RightCopyPixel != value)
                {
                    RightCopyPixel = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Height in pixels of the background image's bottom edge that is stretched.
        /// </summary>
        [Category("VELRANIA - Background")]
        [Description("Image Bottom Border Pixel")]
        public int ImageBottomPixel
        {
            get { return BottomCopyPixel; }
            set
            {
                if (BottomCopyPixel != value)
                {
                    BottomCopyPixel = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Image of background.
        /// </summary>
        [Category("VELRANIA - Background")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Description("Image of background.")]
        public Image ImageBack
        {
            get { return _ImageBack; }
            set
            {
                if (_ImageBack != value)
                {
                    _ImageBack = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Reused on every paint; its alignment is rewritten from _TextAlign each time, and its
        /// trimming is set once in the constructor.
        /// </summary>
        StringFormat _TextFormat = new StringFormat();

        ContentAlignment _TextAlign = ContentAlignment.MiddleLeft;

        string _Text = "";

        /// <summary>
        /// Text 
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA - Text")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Text")]
        [Localizable(true)]
        public override string Text
        {
            // Keeps its own field instead of the base Control text, so only this class's paint
            // code draws it.
            get { return _Text; }
            set
            {
                if (_Text != value)
                {
                    _Text = value;
                    this.Invalidate();
                }
            }
        }

        [Category("VELRANIA - Text")]
        [Description("Text Align")]
        [Localizable(true)]
        public ContentAlignment TextAlign
        {
            get { return _TextAlign; }
            set
            {
                if (_TextAlign != value)
                {
                    _TextAlign = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Colour of the main text while the pointer is over a clickable panel, and also the colour
        /// ClickMode gives all four border sides in that state.
        /// </summary>
        Color _TextUpColor = Color.SteelBlue;

        [Browsable(true)]
        [Category("VELRANIA - Text")]
        [Description("Text MouseUp Color")]
        public Color TextUpColor
        {
            get { return _TextUpColor; }
            set
            {
                if (_TextUpColor != value)
                {
                    _TextUpColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Separate format object for the right text; unlike _TextFormat it gets no ellipsis
        /// trimming.
        /// </summary>
        StringFormat _RightTextFormat = new StringFormat();

        ContentAlignment _RightTextAlign = ContentAlignment.MiddleLeft;

        string _RightText = "";

        /// <summary>
        /// Width in pixels reserved at the right edge for RightText; while it is 0, RightText is
        /// not drawn, but the main text still gives up this width.
        /// </summary>
        int _RightWidth = 0;

        Color _RightTextColor = Color.Black;

        [Category("VELRANIA - Right Text")]
        [Description("RightAreaWidth Pixel")]
        public int RightWidth
        {
            get { return _RightWidth; }
            set
            {
                if (_RightWidth != value)
                {
                    _RightWidth = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Category("VELRANIA - Right Text")]
        [Description("RightText Color")]
        public Color RightTextColor
        {
            get { return _RightTextColor; }
            set
            {
                if (_RightTextColor != value)
                {
                    _RightTextColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// RightText 
        /// </summary>
        [Browsable(true)]
        [Category("VELRANIA - Right Text")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("RightText")]
        [Localizable(true)]
        public string RightText
        {
            get { return _RightText; }
            set
            {
                if (_RightText != value)
                {
                    _RightText = value;
                    this.Invalidate();
                }
            }
        }

        [Category("VELRANIA - Right Text")]
        [Description("RightText Align")]
        [Localizable(true)]
        public ContentAlignment RightTextAlign
        {
            get { return _RightTextAlign; }
            set
            {
                if (_RightTextAlign != value)
                {
                    _RightTextAlign = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Target size of the button image after scaling in RefreshImage, not the size of the
        /// source image.
        /// </summary>
        int _ButtonImageWidth = 32;

        [Browsable(true)]
        [Category("VELRANIA - Image")]
        [Description("Button Image Size")]
        [Localizable(true)]
        public int ButtonImageWidth
        {
            get
            {
                return _ButtonImageWidth;
            }
            set
            {
                if (_ButtonImageWidth != value)
                {
                    _ButtonImageWidth = value;
                    // Rebuilds the cached image but does not call Invalidate, so the change shows
                    // on the next paint.
                    RefreshImage();
                }
            }
        }

        int _ButtonImageHeight = 32;

        [Browsable(true)]
        [Category("VELRANIA - Image")]
        [Description("Button Image Size")]
        [Localizable(true)]
        public int ButtonImageHeight
        {
            get
            {
                return _ButtonImageHeight;
            }
            set
            {
                if (_ButtonImageHeight != value)
                {
                    _ButtonImageHeight = value;
                    RefreshImage();
                }
            }
        }

        [Browsable(true)]
        [Category("VELRANIA - Image")]
        public Image Image
        {
            get
            {
                // Reads and writes TmpImage only; neither RefreshImage nor the paint code draws
                // it, and setting it does not trigger a repaint.
                return TmpImage;
            }
            set
            {
                TmpImage = value;
            }
        }

        /// <summary>
        /// Transparent padding added above and to the left of the scaled button image inside the
        /// cached bitmap.
        /// </summary>
        int _ButtonTopSpace = 0;

        [Browsable(true)]
        [Category("VELRANIA - Image")]
        [Description("Top Image Space")]
        [Localizable(true)]
        public int ButtonTopSpace
        {
            get
            {
                return _ButtonTopSpace;
            }
            set
            {
                if (_ButtonTopSpace != value)
                {
                    _ButtonTopSpace = value;
                    RefreshImage();
                }
            }
        }

        int _ButtonLeftSpace = 0;

        [Browsable(true)]
        [Category("VELRANIA - Image")]
        [Description("Left Image Space")]
        [Localizable(true)]
        public int ButtonLeftSpace
        {
            get
            {
                return _ButtonLeftSpace;
            }
            set
            {
                if (_ButtonLeftSpace != value)
                {
                    _ButtonLeftSpace = value;
                    RefreshImage();
                }
            }
        }

        /// <summary>
        /// _ButtonImage is the source the user assigns, and _RealImage is the cached result that is
        /// actually painted.
        /// </summary>
        Image _ButtonImage = null;

        Image _RealImage = null;

        /// <summary>
        /// The paint code handles Left, Center and Right for this field; nothing here assigns it
        /// after initialisation.
        /// </summary>
        HorizontalAlignment _ButtonImageAlign = HorizontalAlignment.Left;

        /// <summary>
        /// Image of button.
        /// </summary>
        [Category("VELRANIA - Image")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Description("Image of Button.")]
        public Image ButtonImage
        {
            get { return _ButtonImage; }
            set
            {
                if (_ButtonImage != value)
                {
                    _ButtonImage = value;
                    RefreshImage();
                }
            }
        }

        /// <summary>
        /// Builds _RealImage from _ButtonImage, ButtonImageWidth/Height and
        /// ButtonLeftSpace/TopSpace. When there is no padding and the source already has the target
        /// size, the same object is reused. Otherwise a new 64bpp ARGB bitmap is made. Example: a
        /// 16x16 source with size 32x32, left 4 and top 2 gives a 36x34 bitmap with the image
        /// stretched to 32x32 at (4,2).
        /// </summary>
        public void RefreshImage()
        {
            if (_ButtonImage != null)
            {
                // All four conditions must hold to skip the copy; any padding, or a size mismatch
                // in either direction, forces a new bitmap.
                if (_ButtonLeftSpace == 0 && _ButtonTopSpace == 0
                    && _ButtonImage.Width == _ButtonImageWidth && _ButtonImage.Height == _ButtonImageHeight)
                {
                    if (_RealImage != null) _RealImage = null;
                    _RealImage = _ButtonImage;
                }
                else
                {
                    // The bitmap is larger than the target size by the padding, so the padding
                    // stays as a transparent margin on the top and left only.
                    Bitmap newImage = new Bitmap(_ButtonImageWidth + _ButtonLeftSpace,
                                                 _ButtonImageHeight + _ButtonTopSpace, System.Drawing.Imaging.PixelFormat.Format64bppArgb);
                    Graphics g = Graphics.FromImage(newImage);

                    sydetro.Type.Var.RenderOption(g, sydetro.Type.RenderTypes.UsingVelraniaSetting);

                    // Clearing to transparent keeps the padding area see-through when the result
                    // is drawn over the background.
                    g.Clear(Color.Transparent);

                    // Scales the whole source rectangle into the offset target rectangle, so the
                    // source aspect ratio is not kept if it differs from the target size.
                    g.DrawImage(_ButtonImage, new Rectangle(_ButtonLeftSpace, _ButtonTopSpace, _ButtonImageWidth, _ButtonImageHeight),
                                    new Rectangle(0, 0, _ButtonImage.Width, _ButtonImage.Height), GraphicsUnit.Pixel);

                    if (_RealImage != null) _RealImage = null;
                    _RealImage = newImage;
                }
            }
            else
            {
                // With no source image, the cache is dropped and PanelE_Paint skips the image
                // step, which also leaves the full width to the text.
                if (_RealImage != null) _RealImage = null;
            }
        }

        /// <summary>
        /// Inset in pixels for the border when no background image is set; 0 draws the border on
        /// the full client rectangle.
        /// </summary>
        int _BorderSpace = 0;

        [Browsable(true)]
        [Category("VELRANIA - PANELD")]
        [Description("Border's Space")]
        [Localizable(true)]
        public int BorderSpace
        {
            get { return _BorderSpace; }
            set
            {
                if (_BorderSpace != value)
                {
                    _BorderSpace = value;

                    // Calls ClickMode instead of Invalidate.
                    ClickMode();
                }
            }
        }

        /// <summary>
        /// Turns click feedback on; while false, the mouse handlers change no state.
        /// </summary>
        bool _CanClick = false;

        [Browsable(true)]
        [Category("VELRANIA - Click")]
        [Description("Button Can Click")]
        [Localizable(true)]
        public bool CanClick
        {
            get { return _CanClick; }
            set
            {
                if (_CanClick != value)
                {
                    _CanClick = value;

                    ClickMode();
                }
            }
        }

        /// <summary>
        /// Pressed and hovered flags. Only the mouse handlers set them, and only while CanClick is
        /// true, so they keep their last values if CanClick is turned off.
        /// </summary>
        bool _ClickMouseDown = false;
        bool _ClickMouseEnterd = false;

        private IContainer components = null;

        /// <summary>
        /// Wires the event handlers first, then adds the double-buffer styles only if
        /// DoubleBuffered already reads true here, which depends on what the base class constructor
        /// set.
        /// </summary>
        public PanelE()
        {
            InitializeComponent();

            if (this.DoubleBuffered)
            {
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            }

            // Long main text is cut with an ellipsis inside its rectangle instead of overflowing
            // into the right text area.
            _TextFormat.Trimming = StringTrimming.EllipsisCharacter;
        }

        /// <summary>
        /// Turns the click state into visuals. Pressed gives LookDown_Dark. Hovered but not pressed
        /// paints all four border sides in TextUpColor. Otherwise it gives Lookup_Dark. With
        /// CanClick false it changes nothing, not even the cursor. It always sets ClickChecked, so
        /// the paint handler applies it only once on its own.
        /// </summary>
        private void ClickMode()
        {
            if (CanClick)
            {
                if(this.Cursor != Cursors.Hand) this.Cursor = Cursors.Hand;
            }

            if (CanClick)
            {

                // Pressed is checked before hovered, so a press inside the panel shows the pressed
                // look even though the hovered flag is also true.
                if (_ClickMouseDown)
                {
                    this.BorderSetType = sydetro.Type.PanelBorderSetType.LookDown_Dark;
                }
                else
                {
                    if (_ClickMouseEnterd)
                    {

                        this.BorderColorBottom = TextUpColor;
                        this.BorderColorLeft = TextUpColor;
                        this.BorderColorRight = TextUpColor;
                        this.BorderColorTop = TextUpColor;
                    }
                    else
                    {
                        this.BorderSetType = sydetro.Type.PanelBorderSetType.Lookup_Dark;
                    }
                }
            }

            ClickChecked = true;
        }

        /// <summary>
        /// Caller-owned slots for attaching data; this class does not read them.
        /// </summary>
        public object TagData1 = null;
        public object TagData2 = null;

        public int TagIntFlag = 0;

        Image TmpImage = null;

        /// <summary>
        /// False until ClickMode first runs, so the first paint applies the click style before
        /// anything is drawn.
        /// </summary>
        bool ClickChecked = false;

        private void PanelE_Paint(object sender, PaintEventArgs e)
        {
            

            // Runs before drawing so that border settings chosen by ClickMode are in effect for
            // this paint.
            if (!ClickChecked) ClickMode();

            Rectangle myd = this.ClientRectangle;

            sydetro.Type.Var.RenderOption(e.Graphics, sydetro.Type.RenderTypes.UsingVelraniaSetting);

            if (ImageBack != null)
            {
                // The image is drawn once at the origin, and the two edge strips are then
                // stretched over it. Example: a 200x50 panel, a 100x40 image and 1-pixel strips.
                // Source column x=99 (full 40 px high) is stretched into the rectangle x=199,
                // width 1, height 50. Source row y=39 (100 px wide) is stretched into y=49, width
                // 200, height 1.
                e.Graphics.DrawImage(ImageBack, new Point(0, 0));

                //Right copy

                e.Graphics.DrawImage(ImageBack, new Rectangle(myd.Width - RightCopyPixel, 0, RightCopyPixel, myd.Height),
                    new Rectangle(ImageBack.Width - RightCopyPixel, 0, RightCopyPixel, ImageBack.Height), GraphicsUnit.Pixel);

                //Down Copy

                e.Graphics.DrawImage(ImageBack, new Rectangle(0, myd.Height - BottomCopyPixel, myd.Width, BottomCopyPixel),
                    new Rectangle(0, ImageBack.Height - BottomCopyPixel, ImageBack.Width, BottomCopyPixel), GraphicsUnit.Pixel);
            }
            else
            {
                // The background image and the border are alternatives; a set ImageBack suppresses
                // the border entirely.
                if (BorderSpace == 0)
                {
                    DrawBorder(e, myd);
                }
                else
                {
                    // The client rectangle is passed through ExtensionDrawing.Compact with
                    // BorderSpace before the border is drawn.
                    DrawBorder(e, ExtensionDrawing.Compact(myd, BorderSpace).ToRectangle());
                }
            }



            // Width taken by a left-aligned or a right-aligned button image; the text rectangle
            // below subtracts them. A centred image reserves nothing and may lie under the text.
            int ImageWidth = 0;
            int ImageRightWidth = 0;

            if (_RealImage != null)
            {
                if (_ButtonImageAlign == HorizontalAlignment.Left)
                {
                    ImageWidth += _RealImage.Width;

                    // Vertically centred with integer division. Example: a 50 px panel and a 34 px
                    // image give y=(50-34)/2=8; an image taller than the panel gets a negative y
                    // and is clipped equally at top and bottom.
                    e.Graphics.DrawImage(_RealImage, new Point(0, (myd.Height - _RealImage.Height) / 2));
                }
                else if (_ButtonImageAlign == HorizontalAlignment.Center)
                {
                    e.Graphics.DrawImage(_RealImage, new Point((myd.Width - _RealImage.Width) / 2, (myd.Height - _RealImage.Height) / 2));
                }
                else if (_ButtonImageAlign == HorizontalAlignment.Right)
                {
                    ImageRightWidth += _RealImage.Width;

                    e.Graphics.DrawImage(_RealImage, new Point(myd.Width - _RealImage.Width, (myd.Height - _RealImage.Height) / 2));
                }
            }

            if (_Text != "")
            {
                int tmpWidth3 = 5;
                // Main text area: starts 5 px after a left image and ends 5 px before the right
                // image and RightWidth. Example: width 200, left image 36, RightWidth 40 gives
                // x=41 and width 200-36-0-40-10=114. A narrow panel can make the width zero or
                // negative.
                Rectangle r8 = new Rectangle(ImageWidth + tmpWidth3, myd.Top, myd.Width - ImageWidth - ImageRightWidth - RightWidth - (tmpWidth3 * 2), myd.Height);


                // Maps ContentAlignment to the format: the Top/Middle/Bottom part sets
                // LineAlignment (vertical), and the Left/Center/Right part sets Alignment
                // (horizontal), as Near/Center/Far.
                if (_TextAlign == ContentAlignment.TopLeft)
                {
                    _TextFormat.LineAlignment = StringAlignment.Near;
                    _TextFormat.Alignment = StringAlignment.Near;
                }
                else if (_TextAlign == ContentAlignment.TopCenter)
                {
                    _TextFormat.LineAlignment = StringAlignment.Near;
                    _TextFormat.Alignment = StringAlignment.Center;
                }
                else if (_TextAlign == ContentAlignment.TopRight)
                {
                    _TextFormat.LineAlignment = StringAlignment.Near;
                    _TextFormat.Alignment = StringAlignment.Far;
                }
                else if (_TextAlign == ContentAlignment.MiddleLeft)
                {
                    _TextFormat.LineAlignment = StringAlignment.Center;
                    _TextFormat.Alignment = StringAlignment.Near;
                }
                else if (_TextAlign == ContentAlignment.MiddleCenter)
                {
                    _TextFormat.LineAlignment = StringAlignment.Center;
                    _TextFormat.Alignment = StringAlignment.Center;
                }
                else if (_TextAlign == ContentAlignment.MiddleRight)
                {
                    _TextFormat.LineAlignment = StringAlignment.Center;
                    _TextFormat.Alignment = StringAlignment.Far;
                }
                else if (_TextAlign == ContentAlignment.BottomLeft)
                {
                    _TextFormat.LineAlignment = StringAlignment.Far;
                    _TextFormat.Alignment = StringAlignment.Near;
                }
                else if (_TextAlign == ContentAlignment.BottomCenter)
                {
                    _TextFormat.LineAlignment = StringAlignment.Far;
                    _TextFormat.Alignment = StringAlignment.Center;
                }
                else if (_TextAlign == ContentAlignment.BottomRight)
                {
                    _TextFormat.LineAlignment = StringAlignment.Far;
                    _TextFormat.Alignment = StringAlignment.Far;
                }

                Brush bsh = null;
                 
                // Hover colour applies only while the hovered flag is set, which happens only when
                // CanClick is on.
                if(_ClickMouseEnterd)
                {
                    bsh = new Pen(TextUpColor).Brush;
                }
                else
                {
                    bsh = new Pen(this.ForeColor).Brush;
                }

                e.Graphics.DrawString(_Text, Font, bsh,
                    r8, _TextFormat);
            }

            // Right text needs both a non-empty string and a positive RightWidth.
            if (_RightText != "" && _RightWidth > 0)
            {
                // Placed directly left of any right-aligned button image. Example: width 200,
                // RightWidth 40, no right image gives x=160, width 40.
                Rectangle r8 = new System.Drawing.Rectangle(myd.Width - RightWidth - ImageRightWidth, myd.Top, RightWidth, myd.Height);

                // Same mapping from ContentAlignment to vertical and horizontal alignment as for
                // the main text, applied to the right text's own format.
                if (_RightTextAlign == ContentAlignment.TopLeft)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Near;
                    _RightTextFormat.Alignment = StringAlignment.Near;
                }
                else if (_RightTextAlign == ContentAlignment.TopCenter)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Near;
                    _RightTextFormat.Alignment = StringAlignment.Center;
                }
                else if (_RightTextAlign == ContentAlignment.TopRight)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Near;
                    _RightTextFormat.Alignment = StringAlignment.Far;
                }
                else if (_RightTextAlign == ContentAlignment.MiddleLeft)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Center;
                    _RightTextFormat.Alignment = StringAlignment.Near;
                }
                else if (_RightTextAlign == ContentAlignment.MiddleCenter)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Center;
                    _RightTextFormat.Alignment = StringAlignment.Center;
                }
                else if (_RightTextAlign == ContentAlignment.MiddleRight)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Center;
                    _RightTextFormat.Alignment = StringAlignment.Far;
                }
                else if (_RightTextAlign == ContentAlignment.BottomLeft)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Far;
                    _RightTextFormat.Alignment = StringAlignment.Near;
                }
                else if (_RightTextAlign == ContentAlignment.BottomCenter)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Far;
                    _RightTextFormat.Alignment = StringAlignment.Center;
                }
                else if (_RightTextAlign == ContentAlignment.BottomRight)
                {
                    _RightTextFormat.LineAlignment = StringAlignment.Far;
                    _RightTextFormat.Alignment = StringAlignment.Far;
                }

                // Unlike the main text, the right text has no hover colour; it always uses
                // RightTextColor.
                e.Graphics.DrawString(_RightText, Font, new Pen(_RightTextColor).Brush,
                    r8, _RightTextFormat);
            }

        }

        private void PanelE_Resize(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The pressed flag is set only while CanClick is true; ClickMode then switches to the
        /// pressed border.
        /// </summary>
        private void PanelE_MouseDown(object sender, MouseEventArgs e)
        {
            if (_CanClick)
            {
                _ClickMouseDown = true;
                ClickMode();
            }
        }

        /// <summary>
        /// Clears the pressed flag so ClickMode returns to the hovered or normal look.
        /// </summary>
        private void PanelE_MouseUp(object sender, MouseEventArgs e)
        {
            if (_CanClick)
            {
                _ClickMouseDown = false;
                ClickMode();
            }
        }

        /// <summary>
        /// Hover feedback; ClickMode shows it only when the panel is not pressed.
        /// </summary>
        private void PanelE_MouseEnter(object sender, EventArgs e)
        {
            if (_CanClick)
            {
                _ClickMouseEnterd = true;
                ClickMode();
            }
        }

        /// <summary>
        /// Clearing the hovered flag makes ClickMode choose the normal raised border and makes the
        /// paint code use ForeColor for the text again.
        /// </summary>
        private void PanelE_MouseLeave(object sender, EventArgs e)
        {
            if (_CanClick)
            {
                _ClickMouseEnterd = false;
                ClickMode();
            }
        }

        /// <summary>
        /// Disposes the components container when there is one, then lets the base class release
        /// its own resources.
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
        /// Attaches this class's paint, mouse and resize handlers to its own events, with layout
        /// suspended while they are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Paint += new PaintEventHandler(this.PanelE_Paint);
            this.MouseDown += new MouseEventHandler(this.PanelE_MouseDown);
            this.MouseEnter += new EventHandler(this.PanelE_MouseEnter);
            this.MouseLeave += new EventHandler(this.PanelE_MouseLeave);
            this.MouseUp += new MouseEventHandler(this.PanelE_MouseUp);
            this.Resize += new EventHandler(this.PanelE_Resize);
            this.ResumeLayout(false);
        }

    }
}
