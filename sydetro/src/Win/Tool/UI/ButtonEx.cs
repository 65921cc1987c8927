/*
 * Extends the WinForms Button with images that change with state and with a border whose colour
 * and width can differ per side. Source images for the normal, hover and disabled states are
 * scaled to ImgWidth and placed at the LeftSpace/TopSpace offset on transparent bitmaps by
 * MakePreviewImage. The results are cached in the Transed_ fields and tracked by string keys in
 * KeyDatas. RefreshImage picks the background and foreground image from Enabled and the
 * MouseisEntered flag, which the mouse and focus handlers set, and the property setters call it so
 * changes show at once. The Paint handler draws the border through ControlPaint.DrawBorder, and
 * BorderSetType offers preset colour schemes.
 */
using sydetro.Type;


using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Text;
namespace sydetro.Win.Tool.UI
{
    public class ButtonEx : Button
    {
        #region "DecInitVar"
        /// <summary>
        /// Selects which source and cached image MakePreviewImage works on; the member name also
        /// becomes the first part of each cache key, so renaming a member changes the keys.
        /// </summary>
        public enum ImageFlag
        {
            Normal = 1,
            Over = 2,
            Disable = 3
        }

        /// <summary>
        /// Side length in pixels of the square the source image is scaled into; a source of any
        /// aspect ratio is stretched to ImgWidth by ImgWidth.
        /// </summary>
        private int _ImgWidth = 32;

        [Description("Button Image Size")]
        [Localizable(true )]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int ImgWidth
        {
            get { return _ImgWidth;}
            // Calls RefreshImage without forcing: the cache key contains the width, so the stored
            // key no longer matches and the shown images are rebuilt anyway.
            set 
            {
                if (_ImgWidth != value)
                {
                    _ImgWidth  = value;
                    RefreshImage();
                } 
            }
        }

        /// <summary>
        /// Transparent margin above the drawn image; it adds to the bitmap height, so TopSpace 2
        /// with ImgWidth 32 gives a 34 pixel tall image.
        /// </summary>
        private int _TopSpace = 0;
        [Description("Top Image Space")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int TopSpace
        {
            get { return _TopSpace; }
            set { if (_TopSpace != value) { _TopSpace = value; RefreshImage(); } }
        }
        /// <summary>
        /// Transparent margin left of the drawn image; it adds to the bitmap width in the same way
        /// that TopSpace adds to the height.
        /// </summary>
        private int _LeftSpace = 0;
        [Description("Left Image Space")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int LeftSpace
        {
            get { return _LeftSpace; }
            set { if (_LeftSpace != value) { _LeftSpace = value; RefreshImage(); } }
        }
        public object TagData1 = null;
        public object TagData2 = null;
        public object TagData3 = null;
        public object TagData4 = null;
        public object TagData5 = null;

        public ToolStripMenuItem ParentMenu = null;

        /// <summary>
        /// The three background images are not composited; RefreshImage assigns them directly to
        /// the base BackgroundImage, depending on state.
        /// </summary>
        private Image _BackGroundImage = null;
        [Description("Image of BackGround.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Image BackGroundImage
        {
            get { return _BackGroundImage; }
            set
            {
                // Forcing the refresh clears every cache key, so all three state images are
                // rebuilt, not only the background.
                if (_BackGroundImage != value) { _BackGroundImage = value; RefreshImage(true); }
            }
        }
        private Image _BackGroundOverImage = null;
        [Description("Image of BackGround Over.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Image BackGroundOverImage
        {
            get { return _BackGroundOverImage; }
            set
            {
                if (_BackGroundOverImage != value) { _BackGroundOverImage = value; RefreshImage(true); }
            }
        }
        private Image _BackGroundDisableImage = null;
        [Description("Image of BackGround.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Image BackGroundDisableImage
        {
            get { return _BackGroundDisableImage; }
            set
            {
                if (_BackGroundDisableImage != value) { _BackGroundDisableImage = value; RefreshImage(true); }
            }
        }



        /// <summary>
        /// The three ButtonImage sources feed MakePreviewImage; the finalizer disposes them, so the
        /// button takes over the lifetime of any image assigned here.
        /// </summary>
        private Image _ButtonImage = null;
        [Description("Image of Button.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Image ButtonImage
        {
            get { return _ButtonImage; }
            set
            {
                // A new source image cannot be caught by the cache key, which holds only the flag
                // and sizes, so the refresh is forced to rebuild.
                if (_ButtonImage != value) { _ButtonImage = value; RefreshImage(true); }
            }
        }
        private Image _ButtonOverImage = null;
        [Description("Image of Button Over.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Image ButtonOverImage
        {
            get { return _ButtonOverImage; }
            set
            {
                if (_ButtonOverImage != value) { _ButtonOverImage = value; RefreshImage(true); }
            }
        }
        private Image _ButtonDisableImage = null;
        [Description("Image of Button.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Image ButtonDisableImage
        {
            get { return _ButtonDisableImage; }
            set
            {
                if (_ButtonDisableImage != value) { _ButtonDisableImage = value; RefreshImage(true); }
            }
        }

        /// <summary>
        /// Composited bitmaps, one per state, created and replaced by MakePreviewImage; each
        /// rebuild disposes the previous bitmap of that state before a new one is stored here.
        /// </summary>
        public Image Transed_ButtonImage = null;
        public Image Transed_ButtonOverImage = null;
        public Image Transed_ButtonDisableImage = null;



         #region "BindOption Options"

        /// <summary>
        /// Border colours start as Color.Empty, and BorderSize starts at zero on every side, so no
        /// border is drawn until BorderSize or a preset sets a width.
        /// </summary>
        private System.Drawing.Color _BorderColorTop = Color.Empty ;
        [Description("Border DrawColor. Top")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        public System.Drawing.Color BorderColorTop
        {
            get { return _BorderColorTop; }
            set
            {
                if (_BorderColorTop != value)
                {
                    _BorderColorTop = value;
                    // Invalidate repaints the control, so the Paint handler redraws the border
                    // with the new value; the images are not rebuilt.
                    this.Invalidate();
                }
            }
        }


        private System.Drawing.Color _BorderColorLeft = Color.Empty;
        [Description("Border DrawColor. Left")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        public System.Drawing.Color BorderColorLeft
        {
            get { return _BorderColorLeft; }
            set
            {
                if (_BorderColorLeft != value)
                {
                    _BorderColorLeft = value;
                    this.Invalidate();
                }
            }
        }


        private System.Drawing.Color _BorderColorRight = Color.Empty;
        [Description("Border DrawColor. Right")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        public System.Drawing.Color BorderColorRight
        {
            get { return _BorderColorRight; }
            set
            {
                if (_BorderColorRight != value)
                {
                    _BorderColorRight = value;
                    this.Invalidate();
                }
            }
        }



        private System.Drawing.Color _BorderColorBottom = Color.Empty;
        [Description("Border DrawColor. Bottom")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        public System.Drawing.Color BorderColorBottom
        {
            get { return _BorderColorBottom; }
            set
            {
                if (_BorderColorBottom != value)
                {
                    _BorderColorBottom = value;
                    this.Invalidate();
                }
            }
        }


        /// <summary>
        /// Each side of the Padding gives the line width in pixels of that border side, which
        /// DrawBorder passes straight to ControlPaint.
        /// </summary>
        public System.Windows.Forms.Padding _BorderSize = new System.Windows.Forms.Padding(0, 0, 0, 0);
        [Description("Border Size")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        public System.Windows.Forms.Padding BorderSize
        {
            get { return _BorderSize; }
            set
            {
                if (_BorderSize != value)
                {
                    _BorderSize = value;
                    this.Invalidate();
                }
            }
        }


        public sydetro.Type.PanelBorderSetType _BorderSetType = sydetro.Type.PanelBorderSetType.None;
        [Description("Border Style Set")]
        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA-PanelD")]
        public sydetro.Type.PanelBorderSetType BorderSetType
        {
            get { return _BorderSetType; }
            set
            {
                // Each preset writes the four colours and BorderSize through their property
                // setters, so every changed value triggers its own Invalidate; values with no
                // branch, such as None, leave the border as it is.
                if (_BorderSetType != value)
                {
                    // Clear resets all colours to Empty and all widths to zero, which makes
                    // AnyBorder false and DrawBorder return at once.
                    if (value == sydetro.Type.PanelBorderSetType.Clear)
                    {
                        this.BorderColorLeft = System.Drawing.Color.Empty;
                        this.BorderColorRight = System.Drawing.Color.Empty;
                        this.BorderColorTop = System.Drawing.Color.Empty;
                        this.BorderColorBottom = System.Drawing.Color.Empty;
                        this.BorderSize = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    }
                    else if (value == sydetro.Type.PanelBorderSetType.SameColor)
                    {

                        this.BorderColorLeft = System.Drawing.Color.Silver;
                        this.BorderColorRight = System.Drawing.Color.Silver;
                        this.BorderColorTop = System.Drawing.Color.Silver;
                        this.BorderColorBottom = System.Drawing.Color.Silver;
                        this.BorderSize = new System.Windows.Forms.Padding(1, 1, 1, 1);
                    }
                    else if (value == sydetro.Type.PanelBorderSetType.Lookup)
                    {
                        this.BorderColorTop = System.Drawing.Color.White;
                        this.BorderColorLeft = System.Drawing.Color.White;
                        this.BorderColorRight = System.Drawing.Color.Silver;
                        this.BorderColorBottom = System.Drawing.Color.Silver;
                        this.BorderSize = new System.Windows.Forms.Padding(1, 1, 1, 1);
                    }
                    else if (value == sydetro.Type.PanelBorderSetType.LookDown)
                    {
                        this.BorderColorTop = System.Drawing.Color.Silver;
                        this.BorderColorLeft = System.Drawing.Color.Silver;
                        this.BorderColorRight = System.Drawing.Color.White;
                        this.BorderColorBottom = System.Drawing.Color.White;
                        this.BorderSize = new System.Windows.Forms.Padding(1, 1, 1, 1);

                    }
                    else if (value == sydetro.Type.PanelBorderSetType.Lookup_Dark)
                    {
                        this.BorderColorTop = System.Drawing.Color.Gainsboro;
                        this.BorderColorLeft = System.Drawing.Color.Gainsboro;
                        this.BorderColorRight = System.Drawing.Color.Silver;
                        this.BorderColorBottom = System.Drawing.Color.Silver;
                        this.BorderSize = new System.Windows.Forms.Padding(1, 1, 1, 1);
                    }
                    else if (value == sydetro.Type.PanelBorderSetType.LookDown_Dark)
                    {
                        this.BorderColorTop = System.Drawing.Color.Silver;
                        this.BorderColorLeft = System.Drawing.Color.Silver;
                        this.BorderColorRight = System.Drawing.Color.Gainsboro;
                        this.BorderColorBottom = System.Drawing.Color.Gainsboro;
                        this.BorderSize = new System.Windows.Forms.Padding(1, 1, 1, 1);

                    }
                }
            }
        }

        /// <summary>
        /// Border가 정의되어 있는지 확인
        /// </summary>
        /// <returns></returns>
        public bool AnyBorder()
        {
            // Returns false only when all four widths are zero; a single nonzero side, such as
            // Padding(0, 2, 0, 0), already counts as a border.
            if (this.BorderSize.Left == 0 && this.BorderSize.Right == 0 && this.BorderSize.Top == 0 && this.BorderSize.Bottom == 0) { return false; }

            return true;
        }


        /// <summary>
        /// Draws the four sides as solid lines inside rect, each with its own colour and width, and
        /// does nothing when every width is zero.
        /// </summary>
        public void DrawBorder(PaintEventArgs e, Rectangle rect)
        {
            if (this.BorderSize.Left == 0 && this.BorderSize.Right == 0 && this.BorderSize.Top == 0 && this.BorderSize.Bottom == 0) { return; }

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, rect,
                                                         this.BorderColorLeft, this.BorderSize.Left, System.Windows.Forms.ButtonBorderStyle.Solid,   //Left
                                                         this.BorderColorTop, this.BorderSize.Top, System.Windows.Forms.ButtonBorderStyle.Solid,      //Top
                                                         this.BorderColorRight, this.BorderSize.Right, System.Windows.Forms.ButtonBorderStyle.Solid, //Right
                                                         this.BorderColorBottom, this.BorderSize.Bottom, System.Windows.Forms.ButtonBorderStyle.Solid);//Bottom
        }

        #endregion


        #endregion

        #region "EventOBJ"
        public ButtonEx()
        {
            // Double buffering and AllPaintingInWmPaint reduce flicker when the image or border is
            // redrawn; ResizeRedraw repaints the whole control on every resize so the border
            // follows the new size.
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            // InitializeComponent wires the state handlers that call RefreshImage; FlatStyle is
            // set after it, so it is not overridden by that setup.
            InitializeComponent();
            this.FlatStyle = FlatStyle.Popup;
        }


        /// <summary>
        /// On finalization the three source images and the three composited bitmaps are disposed
        /// and cleared; the background images are left alone.
        /// </summary>
        ~ButtonEx()
        {
            if (_ButtonImage != null)
            {
                _ButtonImage.Dispose();
                _ButtonImage = null;
            }
            if (_ButtonOverImage != null)
            {
                _ButtonOverImage.Dispose();
                _ButtonOverImage = null;
            }
            if (_ButtonDisableImage != null)
            {
                _ButtonDisableImage.Dispose();
                _ButtonDisableImage = null;
            }

            if (Transed_ButtonImage != null)
            {
                Transed_ButtonImage.Dispose();
                Transed_ButtonImage = null;
            }
            if (Transed_ButtonOverImage != null)
            {
                Transed_ButtonOverImage.Dispose();
                Transed_ButtonOverImage = null;
            }
            if (Transed_ButtonDisableImage != null)
            {
                Transed_ButtonDisableImage.Dispose();
                Transed_ButtonDisableImage = null;
            }
        }

        private void ButtonEx_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The Paint event handler draws the border over the client area, on top of the button's
        /// own painting.
        /// </summary>
        private void ButtonEx_Paint(object sender, PaintEventArgs e)
        {
            DrawBorder(e, this.ClientRectangle );
        }


        /// <summary>
        /// Keys of the form flag_left_top_width, at most one per state, naming the settings each
        /// cached composited bitmap was built with; clearing the list makes every state rebuild.
        /// </summary>
        private List<String> KeyDatas = new System.Collections.Generic.List<string>();
        private ImageFlag ButtonStatus = ImageFlag.Normal;
        /// <summary>
        /// Returns the composited bitmap for one state: the cached one when its key still matches,
        /// otherwise a new one built from the source image, or null when that state has no source
        /// image.
        /// </summary>
        public System.Drawing.Image MakePreviewImage(ImageFlag flag, bool ForcedMake = false)
        {
            Image RetuneValue = null;
            Image _UseImage = null;
            Image _UsetransImage = null;
            if (flag == ImageFlag.Normal)
            {
                _UseImage = ButtonImage;
                _UsetransImage = Transed_ButtonImage;
            }
            else if (flag == ImageFlag.Over)
            { 
                _UseImage = ButtonOverImage;
                _UsetransImage = Transed_ButtonOverImage;
            }
            else if (flag == ImageFlag.Disable)
            { 
                _UseImage = ButtonDisableImage;
                _UsetransImage = Transed_ButtonDisableImage;
            }

          // Example: Over with LeftSpace 4, TopSpace 2 and ImgWidth 32 gives the key
          // "Over_4_2_32"; changing any of the three values produces a key not in the list.
          String  ReFlag = flag + "_" + _LeftSpace.ToString() + "_" + _TopSpace.ToString() + "_" + _ImgWidth.ToString();

            // With no source image, the cached bitmap for this state is disposed and its key
            // removed, and the method returns null.
            if (_UseImage == null)
            { 
                //Original Null
                if (_UsetransImage != null)
                {
                    _UsetransImage.Dispose();
                    _UsetransImage = null;
                }
                if (KeyDatas.Contains(ReFlag))
                {
                    KeyDatas.Remove(ReFlag);
                }
            }
            else
            {
                //Original Image Exist

                if (!ForcedMake)
                {
                    //Flag만 같으면 Skip
                    if (KeyDatas.Contains(ReFlag))
                    {
                        return _UsetransImage;
                    }

                }

               //Flag Modify
                for (int I = 0; I < KeyDatas.Count; I++)
                {
                    String[] TmpSplits = ExtensionString.Split(KeyDatas[I], "_");
                    if (TmpSplits[0] == flag.ToString())
                    {
                        KeyDatas.RemoveAt(I);
                        break;
                    }
                }

                //Make Transed Image
                if (_UsetransImage != null)
                {  //Transed Image Exist
                    //delete transed image
                     _UsetransImage.Dispose();
                    _UsetransImage = null;
                }
                
                // Generate Transd Image
                Bitmap _NewTransImage = new Bitmap(_ImgWidth + _LeftSpace, _ImgWidth + _TopSpace, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(_NewTransImage);
                // Applies the shared rendering options to this Graphics before the image is scaled
                // onto it.
                sydetro.Type.Var.RenderOption(g, sydetro.Type.RenderTypes.UsingVelraniaSetting);

                 // Clearing to Transparent keeps the margins and any area around the drawn image
                 // see-through over the button background.
                 g.Clear(System.Drawing.Color.Transparent);
             
                try
                {
                    // Scales the whole source image into an ImgWidth square at the margin offset;
                    // if drawing throws, the error is swallowed and the transparent bitmap is
                    // still stored and returned.
                    g.DrawImage(_UseImage, new System.Drawing.Rectangle(_LeftSpace, _TopSpace, _ImgWidth, _ImgWidth), new Rectangle(0, 0, _UseImage.Width, _UseImage.Height), GraphicsUnit.Pixel);
                }
                catch
                { }
                finally
                {
                    g.Dispose();
                    g = null;
                }
                // The new bitmap is stored in the state's Transed_ field so that the next call can
                // return or dispose it, and the key records the sizes it was built with.
                _UsetransImage = _NewTransImage;
                //Reference Transed Image
                if (flag == ImageFlag.Normal)
                {
                    Transed_ButtonImage = _NewTransImage;
                }
                else if (flag == ImageFlag.Over)
                {
                    Transed_ButtonOverImage = _NewTransImage;
                }
                else if (flag == ImageFlag.Disable)
                {
                    Transed_ButtonDisableImage = _NewTransImage;
                }
                KeyDatas.Add(ReFlag);
                RetuneValue = _UsetransImage;
            }


            return RetuneValue;
        }


        private bool MouseisEntered = false;
        /// <summary>
        /// Chooses and assigns the background and foreground images for the current state; passing
        /// true clears all keys so that every state is rebuilt from its source image.
        /// </summary>
        public void RefreshImage(bool ForcedMake = false)
        {
            if (ForcedMake) { KeyDatas.Clear(); }
            //BackGround Image Refresh
            if (_BackGroundImage != null)
            {
                if (this.Enabled == false)
                {
                    if (_BackGroundDisableImage != null)
                    {
                        // ReferenceEquals skips assigning the same image again, which would
                        // otherwise set BackgroundImage on the base class on every refresh.
                        if (!ReferenceEquals(base.BackgroundImage, _BackGroundDisableImage))
                        {
                            base.BackgroundImage = _BackGroundDisableImage;
                        }
                    }
                }
                else
                {
                    if (MouseisEntered == true)
                    {
                        if (_BackGroundOverImage != null)
                        {
                            if (!ReferenceEquals(base.BackgroundImage, _BackGroundOverImage))
                            {
                                base.BackgroundImage = _BackGroundOverImage;
                            }
                        }
                    }
                    else
                    {
                        if (_BackGroundImage != null)
                        {
                            if (!ReferenceEquals(base.BackgroundImage, _BackGroundImage))
                            {
                            base.BackgroundImage = _BackGroundImage;

                            }
                        } 
                    }
                }
            }

            //Overlay Image Refresh
            if (this.Enabled == false)
            {
                Image _DisableUserImage = MakePreviewImage(ImageFlag.Disable, ForcedMake);
                if (_DisableUserImage != null)
                {
                    this.Image = _DisableUserImage;
                    return;
                }
            }

            if (MouseisEntered == true)
            {
                Image _OverUserImage = MakePreviewImage(ImageFlag.Over, ForcedMake);
                if (_OverUserImage != null)
                {
                    this.Image = _OverUserImage;
                    return;
                }
            }

            // With no normal source image this assigns null, which removes the foreground image.
            this.Image = MakePreviewImage(ImageFlag.Normal, ForcedMake);
        }

        /// <summary>
        /// Enabling or disabling the control rebuilds nothing new by itself; the matching keys let
        /// RefreshImage reuse the cached bitmaps and only swap which one is shown.
        /// </summary>
        private void ButtonEx_EnabledChanged(object sender, EventArgs e)
        {
            RefreshImage();
        }

        /// <summary>
        /// Focus via Enter sets the same flag as the mouse, so a focused button shows its hover
        /// image until a MouseLeave clears it.
        /// </summary>
        private void ButtonEx_Enter(object sender, EventArgs e)
        {
            if (!MouseisEntered)
            {
                MouseisEntered = true;
                RefreshImage(); 
            }
        }

        /// <summary>
        /// The guard makes repeated enter or hover events without a leave in between refresh only
        /// once.
        /// </summary>
        private void ButtonEx_MouseEnter(object sender, EventArgs e)
        {
            if (!MouseisEntered)
            {
                MouseisEntered = true;
                RefreshImage(); 
            }
        }

        /// <summary>
        /// MouseLeave is the only handler that clears the flag, switching the images back to
        /// normal, or to disabled when the control is disabled.
        /// </summary>
        private void ButtonEx_MouseLeave(object sender, EventArgs e)
        {
            if (MouseisEntered)
            {
                MouseisEntered = false;
                RefreshImage(); 
            }
        }



        /// <summary>
        /// Hover repeats the MouseEnter logic; it only takes effect if the flag was not already
        /// set.
        /// </summary>
        private void ButtonEx_MouseHover(object sender, EventArgs e)
        {
            if (!MouseisEntered)
            {
                MouseisEntered = true;
                RefreshImage(); 
            }
        }
        IContainer components = null;

        /// <summary>
        /// Disposes the component container, when one is set, before the base class releases the
        /// control.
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
        /// Sets the default 62 by 57 size and attaches the handlers that keep the images in step
        /// with the enabled, focus and mouse state and that paint the border.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(62, 57);
            this.EnabledChanged += new System.EventHandler(this.ButtonEx_EnabledChanged);
            this.Paint += new PaintEventHandler(this.ButtonEx_Paint);
            this.Enter += ButtonEx_Enter;
            this.MouseEnter += ButtonEx_MouseEnter;
            this.MouseLeave += ButtonEx_MouseLeave;
            this.MouseHover += new System.EventHandler(this.ButtonEx_MouseHover);




            this.Resize += ButtonEx_Resize;

            this.ResumeLayout(false);
        }
        #endregion
    }
}
