/*
 * Provides a menu item whose shown picture is composed from a separate ButtonImage, scaled into a
 * square of ImgWidth pixels and shifted right and down by LeftSpace and TopSpace. RefreshImage
 * does the composing whenever those settings change, and it remembers the last drawn size so a
 * repeat call can reuse the bitmap. Image is overridden with a getter only, so reads return the
 * composed picture while writes still reach the inherited setter, which RefreshImage uses to
 * display it. Two copy constructors clone appearance from another item, and the one taking a
 * ToolStripMenuItemEx also keeps a reference to its source. ToolStripSeparatorEx adds its own Text
 * and ToolTipText, kept in public fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using sydetro.Type;

namespace sydetro
{
    public class ToolStripMenuItemEx : ToolStripMenuItem
    {
        /// <summary>
        /// Used as both the width and the height of the square image cell; defaults to 32.
        /// </summary>
        private int _ImgWidth = 32;
        /// <summary>
        /// Transparent padding in pixels above the drawn image.
        /// </summary>
        private int _TopSpace = 0;
        /// <summary>
        /// Transparent padding in pixels to the left of the drawn image.
        /// </summary>
        private int _LeftSpace = 0;
        private Image _ButtonImage = null;
        private sydetro.Type.Win8TileColor _ButtonBgColor = sydetro.Type.Win8TileColor.blue;
        private bool _ButtonDouble = false;
        private bool _SkipAuth = false;
        /// <summary>
        /// The copy constructor taking a ToolStripMenuItemEx sets this to its source item.
        /// </summary>
        public ToolStripMenuItemEx LinkedMenuItem = null;  //자동생성을 위해 제작
        public string GroupHeader = "";
        [XmlIgnore]
        public List<Object> AllLinkedItem = new List<object>(); //Radio그룹핑을 제어하기 위해 연결된 연결된 Buttons 목록
        private string _MenuID = ""; //아이템을 찾는 키

        public Object TagData1 = null;
        public Object TagData2 = null;
        public Object TagData3 = null;
public Object TagData4 = null;
public Object TagData5 = null;
        /// <summary>
        /// Backs AutoGenerate, which returns it unchanged; it starts as true.
        /// </summary>
        private bool _SkipAutoGenerate = true;
        

        /// <summary>
        /// Leaves all defaults, so nothing is composed until ButtonImage or one of the size
        /// properties is set.
        /// </summary>
        public ToolStripMenuItemEx()
        {
        }


        /// <summary>
        /// 메뉴 아이템 생성자
        /// </summary>
        /// <param name="m_Text">메뉴에 표시될 텍스트</param>
        /// <param name="m_ToolTipText">툴팁에 표시될 텍스트</param>
        /// <param name="m_ButtonImage">메뉴에 표시될 이미지</param>
        /// <param name="m_ImgWidth">메뉴 이미지의 픽셀단위 너비</param>
        public ToolStripMenuItemEx(string m_Name, string m_Text, string m_ToolTipText, Image m_ButtonImage, int m_ImgWidth)
        {
            // These fields are assigned directly, bypassing the property setters, so RefreshImage
            // does not run and Image stays null until RefreshImage is called or a size or image
            // property changes.
            this.Name = m_Name;
            this._ButtonImage = m_ButtonImage;
            this._ImgWidth = m_ImgWidth;
            this.Text = m_Text;
            this.ToolTipText = m_ToolTipText;
        }
        /// <summary>
        /// The private fields are copied directly, including _ResultImage, so the new item shares
        /// the source's composed bitmap rather than drawing its own. The m_last_ cache fields stay
        /// 0, so the next size change or RefreshImage call redraws.
        /// </summary>
        public ToolStripMenuItemEx(ToolStripMenuItemEx copytool, Action<object, EventArgs> fncClick = null)
        {
            this._ButtonBgColor = copytool._ButtonBgColor;
            this._ButtonDouble = copytool._ButtonDouble;
            this._ButtonImage = copytool._ButtonImage;
            this._ImgWidth = copytool._ImgWidth;
            this._LeftSpace = copytool._LeftSpace;
            this._ResultImage = copytool._ResultImage;
            this._TopSpace = copytool._TopSpace;
            this.TagData1 = copytool.TagData1;
            this.TagData2 = copytool.TagData2;
            this.TagData3 = copytool.TagData3;
            this.TagData4 = copytool.TagData4;
            this.TagData5 = copytool.TagData5;

            
            this.Alignment = copytool.Alignment;
            this.AllowDrop = copytool.AllowDrop;
            this.AutoSize = copytool.AutoSize;
            this.AutoToolTip = copytool.AutoToolTip;
            this.BackColor = copytool.BackColor;
            this.BackgroundImage = copytool.BackgroundImage;
            this.BackgroundImageLayout = copytool.BackgroundImageLayout;
            this.Dock = copytool.Dock;
            this.DoubleClickEnabled = copytool.DoubleClickEnabled;
            this.Enabled = copytool.Enabled;
            this.Font = copytool.Font;
            this.ForeColor = copytool.ForeColor;
            // Image reads the source's _ResultImage and writes through the inherited setter, so
            // the base picture shows the same bitmap as the source.
            this.Image = copytool.Image;
            this.ImageAlign = copytool.ImageAlign;
            this.Padding = copytool.Padding;
            this.Size = copytool.Size;
            this.TextAlign = copytool.TextAlign;
            this.TextDirection = copytool.TextDirection;
            this.Text = copytool.Text;
            this.TextImageRelation = copytool.TextImageRelation;
            this.ToolTipText = copytool.ToolTipText;

            this.LinkedMenuItem = copytool;

            // MenuID, GroupHeader, AllLinkedItem and the AutoGenerate flag are not copied and keep
            // their defaults.
            this.SkipAuth = copytool.SkipAuth;
            this.Name = copytool.Name;
            // The Action is wrapped in an EventHandler and is attached only when one is given.
            if (fncClick != null) this.Click += new EventHandler(fncClick);
            
        }
        /// <summary>
        /// Copies only what every ToolStripItem has; the source picture then becomes ButtonImage,
        /// so the extended image settings take effect.
        /// </summary>
        public ToolStripMenuItemEx(ToolStripItem copytool, Action<object, EventArgs> fncClick = null)
        {
            this.Alignment = copytool.Alignment;
            this.AllowDrop = copytool.AllowDrop;
            this.AutoSize = copytool.AutoSize;
            this.AutoToolTip = copytool.AutoToolTip;
            this.BackColor = copytool.BackColor;
            this.BackgroundImage = copytool.BackgroundImage;
            this.BackgroundImageLayout = copytool.BackgroundImageLayout;
            this.Dock = copytool.Dock;
            this.DoubleClickEnabled = copytool.DoubleClickEnabled;
            this.Enabled = copytool.Enabled;
            this.Font = copytool.Font;
            this.ForeColor = copytool.ForeColor;
            this.Image = copytool.Image;
            this.ImageAlign = copytool.ImageAlign;
            this.Padding = copytool.Padding;
            this.Size = copytool.Size;
            this.TextAlign = copytool.TextAlign;
            this.TextDirection = copytool.TextDirection;
            this.Text = copytool.Text;
            this.TextImageRelation = copytool.TextImageRelation;
            this.ToolTipText = copytool.ToolTipText;
            this.Name = copytool.Name;
            // This goes through the ButtonImage setter, which runs RefreshImage when the image is
            // not null. For example, a 16x16 source icon with the default ImgWidth of 32 is
            // redrawn stretched into a 32x32 bitmap. A null source image leaves everything null.
            this.ButtonImage = copytool.Image;
            if (fncClick != null) this.Click += new EventHandler(fncClick);

        }

        #region ----------------------- 속성 -----------------------

        [Category("VELRANIA"),
        Description("Core Menu ID")
        ]
        public string MenuID
        {
            get
            {
                // The key used to find this item; the setter only stores the value.
                return this._MenuID;
            }
            set
            {
                if (_MenuID != value)
                {
                    _MenuID = value;
                }
            }
        }

        [Category("VELRANIA"),
        Description("Skip AutoGenerator. (Visible = false 대용)")
        ]
        public bool AutoGenerate
        {
            get
            {
                // Returns _SkipAutoGenerate as is, with no inversion, so the default reads as
                // true.
                return this._SkipAutoGenerate;
            }
            set
            {
                if (_SkipAutoGenerate != value)
                {
                    _SkipAutoGenerate = value;
                }
            }
        }

        [Category("VELRANIA"),
        Description("Button is Not Need Auth Check")
        ]
        public bool SkipAuth
        {
            get
            {
                return this._SkipAuth;
            }
            set
            {
                if (_SkipAuth != value)
                {
                    _SkipAuth = value;
                }
            }
        }

        [Category("VELRANIA"),
        Description("Button is DoubleSize")
        ]
        public bool ButtonDouble
        {
            get
            {
                return this._ButtonDouble;
            }
            set
            {
                if (_ButtonDouble != value)
                {
                    _ButtonDouble = value;
                }
            }
        }

        [Category("VELRANIA"),
        Description("Button Back Color")
        ]
        public sydetro.Type.Win8TileColor ButtonBgColor
        {
            get
            {
                return _ButtonBgColor;
            }
            set
            {
                if (_ButtonBgColor != value)
                {
                    _ButtonBgColor = value;
                }
            }
        }

        [Category("VELRANIA"),
        Description("Button Image Size"),
        Localizable(true),
        Browsable(true)]
        public int ImgWidth
        {
            get
            {
                // Side length of the square the ButtonImage is scaled into; each change redraws
                // the composed picture.
                return this._ImgWidth;
            }
            set
            {
                if (_ImgWidth != value)
                {
                    _ImgWidth = value;
                    this.RefreshImage();
                }
            }
        }

        [Category("VELRANIA"),
        Description("Top Image Space"),
        Localizable(true),
        Browsable(true)]
        public int TopSpace
        {
            get
            {
                return this._TopSpace;
            }
            set
            {
                if (_TopSpace != value)
                {
                    _TopSpace = value;
                    this.RefreshImage();
                }
            }
        }

        [Category("VELRANIA"),
        Description("Left Image Space"),
        Localizable(true),
        Browsable(true)]
        public int LeftSpace
        {
            get
            {
                return this._LeftSpace;
            }
            set
            {
                if (_LeftSpace != value)
                {
                    _LeftSpace = value;
                    this.RefreshImage();
                }
            }
        }

        [Category("VELRANIA"),
         Description("Image of Button."),
         Localizable(true),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Browsable(true)]
        public Image ButtonImage
        {
            get
            {
                return this._ButtonImage;
            }
            set
            {
                if (_ButtonImage != value)
                {
                    // Zeroing the cached sizes makes the cache check in RefreshImage miss, so a
                    // new bitmap is drawn for the new image at the current settings whenever
                    // ImgWidth is nonzero.
                    m_last_ImgWidth = 0;
                    m_last_TopSpace = 0;
                    m_last_LeftSpace = 0;

                    _ButtonImage = value;
                    RefreshImage();
                }
            }
        }

        
        /// <summary>
        /// Only the getter is overridden: reads return _ResultImage, while assignments still go to
        /// the inherited ToolStripItem setter. Setting Image from outside changes what is shown but
        /// not what this getter returns.
        /// </summary>
        [Category("VELRANIA"),
        Description("Image of Result."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true)]
        public override Image Image { get {
            return this._ResultImage;
        } }
        #endregion

        /// <summary>
        /// Size and offsets of the last drawn bitmap, compared in RefreshImage to decide whether
        /// _ResultImage can be reused.
        /// </summary>
        int m_last_ImgWidth = 0;
        int m_last_TopSpace = 0;
        int m_last_LeftSpace = 0;
        Image _ResultImage = null;
        /// <summary>
        /// Takes one of three paths: use ButtonImage directly, reuse the cached composed bitmap, or
        /// draw a new one. Clears both pictures when there is no ButtonImage.
        /// </summary>
        public void RefreshImage()
        {
            if (this._ButtonImage != null)
            {
                // Fast path: with no padding and a source already ImgWidth square (for example
                // 32x32 with ImgWidth 32), the original image is shown with no copy.
                if (this._LeftSpace == 0 && this._TopSpace == 0
                    && _ButtonImage.Width == _ImgWidth && _ButtonImage.Height == _ImgWidth)
                {
                    if (base.Image != null) base.Image = null;
                    base.Image = _ButtonImage;
                    _ResultImage = _ButtonImage;
                }
                else
                {
                    // Cache hit: the size and offsets match the last drawn bitmap, so it is reused
                    // and put back only if base.Image was replaced elsewhere.
                    if (m_last_ImgWidth == _ImgWidth && m_last_TopSpace == _TopSpace && m_last_LeftSpace == _LeftSpace)
                    {
                        //사이즈와 간격이 동일하고, Base이미지가 다를경우, 원본을 그구 그대로 Draw만한다.
                        if (base.Image != _ResultImage) base.Image = _ResultImage;
                    }
                    else
                    {

                        // The canvas is ImgWidth+LeftSpace wide and ImgWidth+TopSpace tall. For
                        // example, ImgWidth 32, LeftSpace 4 and TopSpace 2 give a 36x34 bitmap
                        // with the image stretched into the rectangle (4,2,32,32). A non-square
                        // source is stretched to a square.
                        Bitmap bufTestImg = new Bitmap(_ImgWidth + _LeftSpace, _ImgWidth + _TopSpace, System.Drawing.Imaging.PixelFormat.Format64bppArgb);
                        Graphics g = Graphics.FromImage(bufTestImg as Image);
                        Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

                        // Clearing to transparent keeps the left and top padding see-through.
                        g.Clear(Color.Transparent);
                        g.DrawImage(this._ButtonImage, new Rectangle(_LeftSpace, _TopSpace, _ImgWidth, _ImgWidth), new Rectangle(0, 0, _ButtonImage.Width, _ButtonImage.Height), GraphicsUnit.Pixel);
                        if (base.Image != null) base.Image = null;


                        base.Image = bufTestImg as Image;
                        _ResultImage = bufTestImg as Image;
                        // Remembers what was drawn so the next call with unchanged settings takes
                        // the cache path.
                        m_last_ImgWidth = _ImgWidth;
                        m_last_TopSpace = _TopSpace;
                        m_last_LeftSpace = _LeftSpace;
                    }
                }

            }
            else
            {
                // With no ButtonImage, both the displayed and the returned picture are cleared.
                if (base.Image != null) base.Image = null;
                _ResultImage = null;
            }
        }
    }




    /// <summary>
    /// Text and ToolTipText here hide the inherited properties instead of overriding them. Access
    /// through a ToolStripSeparatorEx reference reads and writes only these fields, while access
    /// through a base-type reference reaches the base properties.
    /// </summary>
    public class ToolStripSeparatorEx : ToolStripSeparator
    {
        public string _Text = "";
        [Category("VELRANIA"),
        Description("Text of Separator"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Localizable(true),
        Browsable(true)]
        public string Text
        {
            get
            {
                return this._Text;
            }
            set
            {
                if (_Text != value)
                {
                    _Text = value;
                }
            }
        }

        /// <summary>
        /// Backing store for the hiding ToolTipText property; it is public and can be set directly.
        /// </summary>
        public string _ToolTipText = "";
        [Category("VELRANIA"),
        Description("ToolTipText of Separator"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Localizable(true),
        Browsable(true)]
        public string ToolTipText
        {
            get
            {
                return this._ToolTipText;
            }
            set
            {
                if (_ToolTipText != value)
                {
                    _ToolTipText = value;
                }
            }
        }
    }




}
