/*
 * Extends the standard toolbar button so its visible image is composed from a source image, a
 * square target size and top and left padding. Setting ButtonImage, ImgWidth, TopSpace or
 * LeftSpace to a new value calls RefreshImage. RefreshImage either shows the source unchanged,
 * reuses the last composed bitmap or draws a new padded bitmap, and it stores the outcome in
 * _ResultImage, which the overridden Image getter returns. ButtonDouble, ButtonBgColor and MenuID
 * are only stored here and trigger no redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using sydetro.Type;
namespace sydetro
{
    public class ToolStripButtonEx : ToolStripButton
    {
        /// <summary>
        /// 버튼 사이즈 Double 확장 여부.
        /// </summary>
        [Description("Button is DoubleSize")]
        [Category("VELRANIA")]
        public bool ButtonDouble
        {
            get
            {
                return _ButtonDouble;
            }
            set
            {
                // Only the stored flag changes, and nothing in this class redraws or resizes the
                // button when it is set.
                if (_ButtonDouble != value)
                {
                    _ButtonDouble = value;
                }
            }
        }

        /// <summary>
        /// 버튼 배색.
        /// </summary>
        [Description("Button Back Color")]
        [Category("VELRANIA")]
        public Win8TileColor ButtonBgColor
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
        /// <summary>
        /// 버튼 이미지 크기
        /// </summary>
        [Description("Button Image Size")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int ImgWidth
        {
            get
            {
                return _ImgWidth;
            }
            set
            {
                // Assigning an equal value does nothing. A different width recomposes the image
                // because it no longer matches the recorded m_last_ImgWidth.
                if (_ImgWidth != value)
                {
                    _ImgWidth = value;
                    RefreshImage();
                }
            }
        }
        /// <summary>
        /// 이미지의 상단 여백.
        /// </summary>
        [Description("Top Image Space")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int TopSpace
        {
            get
            {
                return _TopSpace;
            }
            set
            {
                if (_TopSpace != value)
                {
                    _TopSpace = value;
                    RefreshImage();
                }
            }
        }
        /// <summary>
        /// 이미지의 좌단 여백.
        /// </summary>
        [Description("Left Image Space")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int LeftSpace
        {
            get
            {
                return _LeftSpace;
            }
            set
            {
                if (_LeftSpace != value)
                {
                    _LeftSpace = value;
                    RefreshImage();
                }
            }
        }

        /// <summary>
        /// 버튼 이미지
        /// </summary>
        [Description("Image of Button.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Image ButtonImage
        {
            get
            {
                return _ButtonImage;
            }
            set
            {
                if (_ButtonImage != value)
                {
                    // Zeroing the recorded values makes the reuse check in RefreshImage fail for
                    // any non-zero size, so the new source is redrawn instead of the bitmap made
                    // from the old one being shown.
                    m_last_ImgWidth = 0;
                    m_last_TopSpace = 0;
                    m_last_LeftSpace = 0;
                    _ButtonImage = value;
                    RefreshImage();
                }
            }
        }
        /// <summary>
        /// This is the side length in pixels of the square the source image is scaled into. With
        /// the default of 32 and no padding, a 32x32 source is shown as it is.
        /// </summary>
        int _ImgWidth = 32;
        int _TopSpace = 0;
        int _LeftSpace = 0;
        Image _ButtonImage = null;
        Win8TileColor _ButtonBgColor = Win8TileColor.blue;
        bool _ButtonDouble = false;
        /// <summary>
        /// 이미지 리턴.(보이는 이미지)
        /// </summary>
        [Description("Image of Result.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public override Image Image
        {
            // Only a getter is declared, so reads return _ResultImage, the composed image, and not
            // whatever base.Image holds.
            get
            {
                return _ResultImage;
            }
        }
        /// <summary>
        /// These hold the size and padding used for the last drawn bitmap, and RefreshImage
        /// compares against them to decide whether _ResultImage can be reused.
        /// </summary>
        int m_last_ImgWidth = 0;
        int m_last_TopSpace = 0;
        int m_last_LeftSpace = 0;

        Image _ResultImage = null;

        /// <summary>
        /// ButtonImage, ImgWidth, TopSpace, LeftSpace 값으로 결과 이미지 바꿈.
        /// </summary>
        public void RefreshImage()
        {
            // There are three paths: the source already fits with no padding, the cached result
            // still matches, or a new bitmap is drawn. A null source clears both the shown image
            // and the result.
            if (_ButtonImage != null)
            {
                //변경 사항이 없으면 넘긴다.

                if (_LeftSpace == 0 && _TopSpace == 0 && _ButtonImage.Width == _ImgWidth && _ButtonImage.Height == _ImgWidth)
                {
                    // In this path there is no padding and the source is exactly ImgWidth by
                    // ImgWidth, for example 32x32 at the default width. The source itself is
                    // shown, no bitmap is made and the m_last values are not updated.
                    if (base.Image != null) base.Image = null;
                    base.Image = _ButtonImage;
                    _ResultImage = _ButtonImage;
                }
                else
                {
                    // This is reached when padding or scaling is needed. If size and padding equal
                    // those recorded at the last redraw, the stored _ResultImage is put back on
                    // the button without drawing.
                    if (m_last_ImgWidth == _ImgWidth && m_last_TopSpace == _TopSpace && m_last_LeftSpace == _LeftSpace)
                    {
                        if (base.Image != _ResultImage) base.Image = _ResultImage;

                    }
                    else
                    {
                        //출력이미지 다시 그림
                        Bitmap rt = new Bitmap(_ImgWidth + _LeftSpace, _ImgWidth + _TopSpace, PixelFormat.Format64bppArgb);
                        // The bitmap rt is ImgWidth plus LeftSpace wide and ImgWidth plus TopSpace
                        // high. For example, ImgWidth 32, LeftSpace 4 and TopSpace 2 give a 36x34
                        // bitmap.
                        Graphics g = Graphics.FromImage(rt);
                        Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);
                        // Clearing to transparent leaves the padding strips around the drawn image
                        // see-through.
                        g.Clear(Color.Transparent);
                        // The source rectangle covers the whole source image, so it is scaled into
                        // the ImgWidth square at (LeftSpace, TopSpace), and a non-square source is
                        // stretched. A 64x64 source with the example values lands in the 32x32
                        // area at (4, 2).
                        g.DrawImage(_ButtonImage, new Rectangle(_LeftSpace, _TopSpace, _ImgWidth, _ImgWidth), new Rectangle(0, 0, _ButtonImage.Width, _ButtonImage.Height), GraphicsUnit.Pixel);
                        if (base.Image != null) base.Image = null;
                        base.Image = rt;
                        _ResultImage = rt;
                        //다음 비교를 위한 변수 대입
                        m_last_ImgWidth = _ImgWidth;
                        m_last_TopSpace = _TopSpace;
                        m_last_LeftSpace = _LeftSpace;
                    }
                }
            }
            else
            {
                // With no source image the button shows nothing and the result image is cleared.
                if (base.Image != null) base.Image = null;
                _ResultImage = null;
            }

        }
        /// <summary>
        /// Core Menu ID
        /// </summary>
        [Description("Core Menu ID")]
        [Category("VELRANIA")]
        public string MenuID
        {
            get
            {
                return _MenuID;
            }
            set
            {
                if (_MenuID != value)
                {
                    _MenuID = value;
                }
            }
        }
        /// <summary>
        /// 메뉴와 상위 객체간의 연결된 목록 정보.(SubMenuRepoAdd 할때마다 생성됨)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.List<object> AllLinkedItem = new System.Collections.Generic.List<object>();
        string _MenuID = "";
    }
}
