/*
 * A custom WinForms control that paints its own label in one of two ways. In the BgLabel mode it
 * draws a background image with its right and bottom edge strips stretched, then aligned text. In
 * any other mode it draws a bullet image with text beside it or below it. Every appearance setter
 * calls Invalidate, and the Paint handler wired in InitializeComponent reads the backing fields on
 * each repaint. One StringFormat is reused and reconfigured on every paint. Optional per-side
 * borders are drawn last, using colours and widths that can be set one by one or through a preset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.ComponentModel;
using System.Linq;

using sydetro.Type;
using sydetro.Win.Tool.UI;


namespace sydetro.Win.Tool.UI {
	/// <summary>
	/// The designer opens on Text by default. Most properties below keep their value in a private
	/// field and call Invalidate only when the value actually changes, so setting the same value
	/// again does not cause a repaint.
	/// </summary>
	[DefaultProperty("Text")]
	public class LabelEx : PanelD, ICloneable {
        //===================================================================================
        #region object Clone()                                                                        
        //===================================================================================     
        public object Clone() {
            // MemberwiseClone makes a shallow copy, so the clone holds the same Image,
            // StringFormat and components references as this control rather than copies of them.
            return MemberwiseClone();
        }
        #endregion
        #region BulletLR                                                                        
        [Description("Bullet일때 좌우 모드인지(false시 위아래모드)")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public bool BulletLR {
            get {
                return _BulletLR;
            }
            set {
                if (_BulletLR != value) {
                    _BulletLR = value;
                    Invalidate();
                }
            }
        }
        private bool _BulletLR = true;
        #endregion
        #region BulletNo
        [Description("left space of Bullet. if -1, auto calculate")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public int BulletNo {
            get {
                return _BulletNo;
            }
            set {
                if (_BulletNo != value) {
                    _BulletNo = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region BulletLeft
        [Description("left space of Bullet. if -1, auto calculate")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public int BulletLeft {
            get {
                return _BulletLeft;
            }
            set {
                if (_BulletLeft != value) {
                    _BulletLeft = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region BulletRight
        [Description("right space of Bullet. if -1, auto calculate")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public int BulletRight {
            get {
                return _BulletRight;
            }
            set {
                if (_BulletRight != value) {
                    _BulletRight = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region BulletSize
        [Description("size of Bullet.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        public int BulletSize {
            get {
                return _BulletSize;
            }
            set {
                if (_BulletSize != value) {
                    _BulletSize = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region TextColorBullet
        [Description("Text Color of bullet mode.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextColorBullet {
            get {
                return _TextColorBullet;
            }
            set {
                if (_TextColorBullet != value) {
                    _TextColorBullet = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region TextColorBgLabel
        [Description("Text Color of BgLabel mode.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextColorBgLabel {
            get {
                return _TextColorBgLabel;
            }
            set {
                if (_TextColorBgLabel != value) {
                    _TextColorBgLabel = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region ImageBullet
        [Description("Image of bullet.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image ImageBullet {
            get {
                return _imageBullet;
            }
            set {
                if (_imageBullet != value) {
                    _imageBullet = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region ImageBullet1
        [Description("Image of bullet.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image ImageBullet1 {
            get {
                return _imageBullet1;
            }
            set {
                if (_imageBullet1 != value) {
                    _imageBullet1 = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region ImageBullet2
        [Description("Image of bullet.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image ImageBullet2 {
            get {
                return _imageBullet2;
            }
            set {
                if (_imageBullet2 != value) {
                    _imageBullet2 = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region ImageBack
        [Description("Image of background.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image ImageBack {
            get {
                return _ImageBack;
            }
            set {
                if (_ImageBack != value) {
                    _ImageBack = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region Mode                                                                            
        [Category("VELRANIA")]
        [Description("mode of LabelEx.")]
        [Bindable(BindableSupport.Yes), ListBindable(BindableSupport.Yes), Browsable(true)]
        public LabelMode Mode {
            get {
                return _Mode;
            }
            set {
                _Mode = value;
                Invalidate();
            }
        }
        #endregion
        #region Text                                                                            
        [Category("VELRANIA")]
        [Description("Text")]
        [DefaultValue("")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text {
            get {
                return labelText;
            }
            set {
                if (labelText != value) {
                    labelText = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region TextAlign
        [Category("VELRANIA")]
        [Description("Text Align")]
        [Localizable(true)]
        public ContentAlignment TextAlign {
            get {
                return tAlign;
            }
            set {
                if (tAlign != value) {
                    tAlign = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region ImageWidth
        [Category("VELRANIA")]
        [Description("Image Max Width")]
        public int ImageWidth {
            get {
                if (ImageBack != null) return ImageBack.Width;
                else return 0;
            }
        }
        #endregion
        #region ImageRightPixel
        [Category("VELRANIA")]
        [Description("Image Right Border Pixel")]
        public int ImageRightPixel {
            get {
                return RightCopyPixel;
            }
            set {
                if (RightCopyPixel != value) {
                    RightCopyPixel = value;
                    Invalidate();
                }
            }
        }
        private int RightCopyPixel = 1;
        #endregion
        #region ImageBottomPixel
        [Category("VELRANIA")]
        [Description("Image Bottom Border Pixel")]
        public int ImageBottomPixel {
            get {
                return BottomCopyPixel;
            }
            set {
                if (BottomCopyPixel != value) {
                    BottomCopyPixel = value;
                    Invalidate();
                }
            }
        }
        private int BottomCopyPixel = 1;
        #endregion

        #region string labelText = ""                                                           
        private string labelText = "";
        #endregion
        #region StringFormat AllSizeFormat = new StringFormat()                                 
        /// <summary>
        /// A single StringFormat shared by all paints. Its alignment is overwritten before each
        /// DrawString, and its ellipsis trimming is set once in the constructor.
        /// </summary>
        private StringFormat AllSizeFormat = new StringFormat();
        #endregion
        #region ContentAlignment tAlign = ContentAlignment.MiddleCenter                         
        private ContentAlignment tAlign = ContentAlignment.MiddleCenter;
        #endregion
        #region Image _imageBullet = null                                                       
        private Image _imageBullet = null;
        #endregion
        #region Image _imageBullet1 = null;                                                     
        private Image _imageBullet1 = null;
        #endregion
        #region Image _imageBullet2 = null                                                      
        private Image _imageBullet2 = null;
        #endregion
        #region Image _ImageBack = null                                                         
        private Image _ImageBack = null;
        #endregion
        #region LabelMode _Mode = LabelMode.BgLabel                                             
        /// <summary>
        /// The default mode is BgLabel, so a new control paints the background image path until
        /// Mode is changed.
        /// </summary>
        private LabelMode _Mode = LabelMode.BgLabel;
        #endregion
        #region Color _TextColorBgLabel = Color.White                                           
        private Color _TextColorBgLabel = Color.White;
        #endregion
        #region Color _TextColorBullet = Color.SteelBlue                                        
        private Color _TextColorBullet = Color.SteelBlue;
        #endregion
        #region int _BulletNo = 0                                                               
        /// <summary>
        /// Default 0 means GetBulletImage returns ImageBullet.
        /// </summary>
        private int _BulletNo = 0;
        #endregion
        #region int _BulletSize = 20                                                            
        private int _BulletSize = 20;
        #endregion
        #region int _BulletLeft = 0                                                             
        /// <summary>
        /// Default 0 places the bullet flush with the left edge. Only negative values trigger
        /// auto-centring.
        /// </summary>
        private int _BulletLeft = 0;
        #endregion
        #region int _BulletRight = 3                                                            
        private int _BulletRight = 3;
        #endregion

        #region Color _BorderColorTop = Color.Empty;                                            
        /// <summary>
        /// Border colours default to Color.Empty, and the default BorderSize is zero on every side,
        /// so no border is drawn until a size is set.
        /// </summary>
        private Color _BorderColorTop = System.Drawing.Color.Empty;
        #endregion
        #region Color _BorderColorLeft = Color.Empty;                                           
        private Color _BorderColorLeft = System.Drawing.Color.Empty;
        #endregion
        #region Color _BorderColorRight = Color.Empty;                                          
        private Color _BorderColorRight = System.Drawing.Color.Empty;
        #endregion
        #region Color _BorderColorBottom = Color.Empty;                                         
        private Color _BorderColorBottom = System.Drawing.Color.Empty;
        #endregion
        #region Padding _BorderSize = new Padding(0, 0, 0, 0)                                   
        //The Padding class specifies amounts of space between UI elements. 
        public Padding _BorderSize = new Padding(0, 0, 0, 0);
        #endregion
        #region PanelBorderSetType _BorderSetType = PanelBorderSetType.None                    
        /// <summary>
        /// These two fields are public alongside their properties. Assigning them directly skips
        /// Invalidate, so the change only appears on the next repaint.
        /// </summary>
        public PanelBorderSetType _BorderSetType = sydetro.Type.PanelBorderSetType.None;
        #endregion
        #region System.ComponentModel.IContainer components = null                              
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// InitializeComponent must run first because it hooks up the Load, Paint and Resize
        /// handlers that do the drawing.
        /// </summary>
        public LabelEx() {
            InitializeComponent();

            // Double buffering together with UserPaint and AllPaintingInWmPaint makes the Paint
            // handler draw the whole surface off-screen, which avoids flicker from a separate
            // background erase.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Text that does not fit its layout rectangle is cut off with an ellipsis instead of
            // being clipped mid-character.
            AllSizeFormat.Trimming = StringTrimming.EllipsisCharacter;
        }
        //===================================================================================           
        #region void LabelEx_Load(object sender, EventArgs e)                                   
        //===================================================================================     
        private void LabelEx_Load(object sender, EventArgs e) {
            // Load runs the resize handler once with null arguments, so any layout work placed
            // there also runs at load time.
            LabelEx_Resize(null, null);
        }
        #endregion
        //===================================================================================           
        #region void LabelEx_Resize(object sender, EventArgs e)                                 
        //===================================================================================     
        private void LabelEx_Resize(object sender, EventArgs e) {

        }
        #endregion
        //===================================================================================           
        #region void LabelEx_Paint(object sender, PaintEventArgs e)                             
        //===================================================================================     
        private void LabelEx_Paint(object sender, PaintEventArgs e) {
            // ClientR is captured once and used for every position calculation and for the border.
            Rectangle ClientR = this.ClientRectangle;
            
            Var.RenderOption(e.Graphics, RenderTypes.UsingVelraniaSetting);

            // In BgLabel mode the back colour is left alone and the background image is painted.
            // Every other mode takes the bullet path below.
            if (Mode == LabelMode.BgLabel) {
                //이미지를 늘려쓰기 위함
                if (ImageBack != null) {
                    // First the whole image is drawn unscaled at the top-left corner. The two
                    // strip copies below then overwrite the right and bottom edges.
                    e.Graphics.DrawImage(ImageBack, new Point(0, 0));

                    // The destination strip is RightCopyPixel wide, as wide as the source strip,
                    // so it stretches only vertically. For example, a 100×30 image in a 221×40
                    // control with the default value 1 copies source column 99 into x=220 at full
                    // height 40.
                    e.Graphics.DrawImage(ImageBack, new Rectangle(ClientR.Width - RightCopyPixel, 0, RightCopyPixel, ClientR.Height),
                        new Rectangle(ImageBack.Width - RightCopyPixel, 0, RightCopyPixel, ImageBack.Height),
                        GraphicsUnit.Pixel);

                    // Similarly, the bottom BottomCopyPixel rows are stretched horizontally across
                    // the full client width. With the default value 1 and a 30-pixel-high image,
                    // row 29 fills row 39 of a 40-pixel-high control.
                    e.Graphics.DrawImage(ImageBack, new Rectangle(0, ClientR.Height - BottomCopyPixel, ClientR.Width, BottomCopyPixel),
                        new Rectangle(0, ImageBack.Height - BottomCopyPixel, ImageBack.Width, BottomCopyPixel),
                        GraphicsUnit.Pixel);
                }

                // The comparison is against the empty string only, so any non-empty text goes on
                // to alignment and drawing.
                if (labelText != "") {
                    // A ContentAlignment value outside these nine leaves whatever alignment the
                    // shared format held from the previous paint.
                    if (tAlign == ContentAlignment.TopLeft) {
                        AllSizeFormat.LineAlignment = StringAlignment.Near;
                        AllSizeFormat.Alignment = StringAlignment.Near;
                    }
                    else if (tAlign == ContentAlignment.TopCenter) {
                        AllSizeFormat.LineAlignment = StringAlignment.Near;
                        AllSizeFormat.Alignment = StringAlignment.Center;
                    }
                    else if (tAlign == ContentAlignment.TopRight) {
                        AllSizeFormat.LineAlignment = StringAlignment.Near;
                        AllSizeFormat.Alignment = StringAlignment.Far;
                    }
                    else if (tAlign == ContentAlignment.MiddleLeft) {
                        AllSizeFormat.LineAlignment = StringAlignment.Center;
                        AllSizeFormat.Alignment = StringAlignment.Near;
                    }
                    else if (tAlign == ContentAlignment.MiddleCenter) {
                        AllSizeFormat.LineAlignment = StringAlignment.Center;
                        AllSizeFormat.Alignment = StringAlignment.Center;
                    }
                    else if (tAlign == ContentAlignment.MiddleRight) {
                        AllSizeFormat.LineAlignment = StringAlignment.Center;
                        AllSizeFormat.Alignment = StringAlignment.Far;
                    }
                    else if (tAlign == ContentAlignment.BottomLeft) {
                        AllSizeFormat.LineAlignment = StringAlignment.Far;
                        AllSizeFormat.Alignment = StringAlignment.Near;
                    }
                    else if (tAlign == ContentAlignment.BottomCenter) {
                        AllSizeFormat.LineAlignment = StringAlignment.Far;
                        AllSizeFormat.Alignment = StringAlignment.Center;
                    }
                    else if (tAlign == ContentAlignment.BottomRight) {
                        AllSizeFormat.LineAlignment = StringAlignment.Far;
                        AllSizeFormat.Alignment = StringAlignment.Far;
                    }

                    // In this mode the text is laid out in DisplayRectangle, not in ClientR as the
                    // bullet path uses.
                    e.Graphics.DrawString(labelText, this.Font, new Pen(_TextColorBgLabel).Brush, DisplayRectangle, AllSizeFormat);
                }
            }
            else {
                // In bullet modes the back colour is forced to Transparent, and it is assigned
                // only when it differs.
                if (this.BackColor != Color.Transparent)
                    this.BackColor = Color.Transparent;

                // A null result means no bullet is drawn. In left-right mode the text then starts
                // at the bullet's left offset instead of after the bullet.
                Image bullimg = GetBulletImage();
                
                if(_BulletLR) {
                    //Left
                    int leftside = (ClientR.Height - _BulletSize) / 2;
                    // The vertical centring offset computed above is (height minus size) / 2. For
                    // example, with height 40 and size 20 it is 10, and a negative BulletLeft
                    // reuses that 10 as the x position.
                    int left = _BulletLeft;
                    if (left < 0)
                        left = leftside;

                    // The whole source image is scaled into the BulletSize square at (left,
                    // leftside), so the bullet is vertically centred.
                    if (bullimg != null) {
                        e.Graphics.DrawImage(bullimg, new Rectangle(left, leftside, _BulletSize, _BulletSize),
                            new Rectangle(0, 0, bullimg.Width, bullimg.Height),
                            GraphicsUnit.Pixel);

                        // A negative BulletRight is replaced by the same centring offset, so with
                        // a 40-high control and a 20 bullet the gap becomes 10.
                        int right = _BulletRight;
                        if (right < 0)
                            right = leftside;

                        // After this step, left is where the text starts. With the defaults (left
                        // 0, size 20, right 3), the text begins at x=23.
                        left += (_BulletSize + right);
                    }

                    // The text is left-aligned and vertically centred within the area to the right
                    // of the bullet, which spans the full client height.
                    if (labelText != "") {
                        AllSizeFormat.LineAlignment = StringAlignment.Center;
                        AllSizeFormat.Alignment = StringAlignment.Near;

                        // The text rectangle's width is the client width minus the text start, so
                        // the text trims with an ellipsis before reaching the right edge.
                        e.Graphics.DrawString(labelText, this.Font, new Pen(_TextColorBullet).Brush,
                            new Rectangle(left, 0, ClientR.Width - left, ClientR.Height),
                            AllSizeFormat);
                    }
                }
                else {
                    //Left
                    int leftside = (ClientR.Width - _BulletSize) / 2;
                    // In top-bottom mode the centring offset is computed from the width instead.
                    // For example, width 221 and size 20 give (201)/2 = 100 by integer division,
                    // which a negative BulletLeft would adopt.
                    int left = _BulletLeft;
                    if (left < 0)
                        left = leftside;

                    if (bullimg != null) {
                        // The same value, left, is used as both the x and the y of the bullet
                        // square. With the default BulletLeft of 0 the bullet sits at (0,0).
                        e.Graphics.DrawImage(bullimg, new Rectangle(left, left, _BulletSize, _BulletSize),
                             new Rectangle(0, 0, bullimg.Width, bullimg.Height),
                             GraphicsUnit.Pixel);
                    }

                    // Here the text is horizontally centred and top-aligned within the area below
                    // the bullet.
                    if (labelText != "") {
                        AllSizeFormat.LineAlignment = StringAlignment.Near;
                        AllSizeFormat.Alignment = StringAlignment.Center;

                        // The text rectangle spans the full client width and starts just below
                        // the bullet, covering the remaining height.
                        e.Graphics.DrawString(labelText, this.Font, new Pen(_TextColorBullet).Brush,
                            new Rectangle(0, left + _BulletSize, ClientR.Width, ClientR.Height - (left + _BulletSize)),
                            AllSizeFormat);
                    }
                }
            }

            // The border is drawn last so it stays on top of the image and the text. It is drawn
            // along the edges of the client rectangle.
            if (AnyBorder())
                DrawBorder(e, ClientR);
        }
        #endregion

        [Description("Border DrawColor. Top")]
        [Category("VELRANIA-PanelD")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorTop {
            get {
                return _BorderColorTop;
            }
            set {
                if (_BorderColorTop != value) {
                    _BorderColorTop = value;
                    Invalidate();
                }
            }
        }
        [Description("Border DrawColor. Left")]
        [Category("VELRANIA-PanelD")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorLeft {
            get {
                return _BorderColorLeft;
            }
            set {
                if (_BorderColorLeft != value) {
                    _BorderColorLeft = value;
                    Invalidate();
                }
            }
        }
        [Description("Border DrawColor. Right")]
        [Category("VELRANIA-PanelD")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorRight {
            get {
                return _BorderColorRight;
            }
            set {
                if (_BorderColorRight != value) {
                    _BorderColorRight = value;
                    Invalidate();
                }
            }
        }
        [Description("Border DrawColor. Bottom")]
        [Category("VELRANIA-PanelD")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColorBottom {
            get {
                return _BorderColorBottom;
            }
            set {
                if (_BorderColorBottom != value) {
                    _BorderColorBottom = value;
                    Invalidate();
                }
            }
        }
        [Description("Border Size")]
        [Category("VELRANIA-PanelD")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Padding BorderSize {
            get {
                return _BorderSize;
            }
            set {
                if (_BorderSize != value) {
                    _BorderSize = value;
                    Invalidate();
                }
            }
        }
        [Description("Border Style Set")]
        [Category("VELRANIA-PanelD")]
        [Browsable(true)]
        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public PanelBorderSetType BorderSetType {
            get {
                return _BorderSetType;
            }
            set {
                if (_BorderSetType != value) {
                    // Clear resets the colours to Empty and the widths to zero, which turns off
                    // border drawing because AnyBorder then returns false.
                    if (value == PanelBorderSetType.Clear) {
                        BorderColorLeft = Color.Empty;
                        BorderColorRight = Color.Empty;
                        BorderColorTop = Color.Empty;
                        BorderColorBottom = Color.Empty;
                        BorderSize = new Padding(0, 0, 0, 0);
                    }
                    else if (value == PanelBorderSetType.SameColor) {
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.Silver;
                        BorderColorTop = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                    else if (value == PanelBorderSetType.Lookup) {
                        BorderColorTop = Color.White;
                        BorderColorLeft = Color.White;
                        BorderColorRight = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                    else if (value == PanelBorderSetType.LookDown) {
                        BorderColorTop = Color.Silver;
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.White;
                        BorderColorBottom = Color.White;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                    else if (value == PanelBorderSetType.Lookup_Dark) {
                        BorderColorTop = Color.Gainsboro;
                        BorderColorLeft = Color.Gainsboro;
                        BorderColorRight = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                    else if (value == PanelBorderSetType.LookDown_Dark) {
                        BorderColorTop = Color.Silver;
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.Gainsboro;
                        BorderColorBottom = Color.Gainsboro;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when at least one side of BorderSize is non-zero. Paint uses it to skip the
        /// border call.
        /// </summary>
        public bool AnyBorder() {
            if (BorderSize.Left == 0 && BorderSize.Right == 0 && BorderSize.Top == 0 && BorderSize.Bottom == 0)
                return false;
            return true;
        }
        public void DrawBorder(PaintEventArgs e, Rectangle cR) {
            // The same zero-size check is repeated here, so calling DrawBorder directly with no
            // border size is a no-op.
            if (BorderSize.Left == 0 && BorderSize.Right == 0 && BorderSize.Top == 0 && BorderSize.Bottom == 0)
                return;

            // Each side is drawn solid with its own colour and width, along the edges of the given
            // rectangle.
            ControlPaint.DrawBorder(e.Graphics,
                cR,
                BorderColorLeft, BorderSize.Left, ButtonBorderStyle.Solid,//left
                BorderColorTop, BorderSize.Top, ButtonBorderStyle.Solid,//top
                BorderColorRight, BorderSize.Right, ButtonBorderStyle.Solid,//right
                BorderColorBottom, BorderSize.Bottom, ButtonBorderStyle.Solid);//bottom
        }

        //===================================================================================           
        #region protected override void Dispose(bool disposing)                                
        //===================================================================================     
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit dispose, not during
            // finalization, before the base cleanup runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        //===================================================================================           
        #region void InitializeComponent()                                                      
        //===================================================================================     
        private void InitializeComponent() {
            this.SuspendLayout();

            this.Font = new System.Drawing.Font( "나눔고딕", 8F );
            this.Name = "LabelEx";
            this.Size = new System.Drawing.Size(221, 40);

            this.Load += new System.EventHandler(this.LabelEx_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelEx_Paint);
            this.Resize += new System.EventHandler(this.LabelEx_Resize);

            this.ResumeLayout(false);
        }
        #endregion
        //===================================================================================           
        #region Image GetBulletImage()                                                          
        //===================================================================================     
        public Image GetBulletImage() {
            // ImageBullet is the default, so the result is null only when the selected alternate
            // is absent and ImageBullet is also null.
            Image rlt = ImageBullet;

            // An alternate is used only if BulletNo matches and that image is set. For example,
            // BulletNo 2 with ImageBullet2 null returns ImageBullet.
            if (_BulletNo == 1 && ImageBullet1 != null)
                rlt = ImageBullet1;
            else if (_BulletNo == 2 && ImageBullet2 != null)
                rlt = ImageBullet2;
            return rlt;
        }
        #endregion
	}
}
