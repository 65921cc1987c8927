/*
 * A drop-down toolbar button whose shown image is composed from ButtonImage, a square size
 * ImgWidth and TopSpace and LeftSpace padding. Changing any of these four calls RefreshImage,
 * which shows the source as is, reuses the last composed bitmap, or draws a new padded one. The
 * result is kept in _ResultImage and returned by the overridden Image getter. Errors while drawing
 * are swallowed. TagData1 and TagData2 hold caller data, and MenuID and AllLinkedItem are plain
 * stored values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using sydetro.Type;
namespace sydetro
{
    public class ToolStripDropDownButtonEx : ToolStripDropDownButton
    {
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
                if (_ImgWidth != value)
                {
                    _ImgWidth = value;
                    // The image is redrawn only on a change, and equal assignments leave it as it
                    // is.
                    RefreshImage();
                }
            }
        }
        int _ImgWidth = 32;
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
        int _TopSpace = 0;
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
        int _LeftSpace = 0;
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
                    // Resetting the recorded size and padding to zero forces RefreshImage past its
                    // reuse check when the new source needs padding or scaling.
                    m_last_ImgWidth = 0;
                    m_last_TopSpace = 0;
                    m_last_LeftSpace = 0;
                    _ButtonImage = value;
                    RefreshImage();
                }
            }
        }
        Image _ButtonImage = null;
        /// <summary>
        /// 이미지 리턴.(보이는 이미지)
        /// </summary>
        [Description("Image of Result.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public override Image Image
        {
            // No setter is declared here, so reads return _ResultImage, the composed image, rather
            // than base.Image.
            get
            {
                return _ResultImage;
            }
        }

        /// <summary>
        /// TagData1 and TagData2 are slots for caller data, and nothing in this class reads them.
        /// </summary>
        public object TagData1=null;
        public object TagData2=null;
        /// <summary>
        /// These record the size and padding of the last redraw attempt, and RefreshImage compares
        /// against them to skip redrawing.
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
            if (_ButtonImage != null)
            {
                //변경 사항이 없으면 넘긴다.
                if (_LeftSpace == 0 && _TopSpace == 0 && _ButtonImage.Width == _ImgWidth && _ButtonImage.Height == _ImgWidth)
                {
                    // With no padding and a source exactly ImgWidth square, the source is shown
                    // directly and the recorded values stay as they were.
                    if (base.Image != null) base.Image = null;
                    base.Image = _ButtonImage;
                    _ResultImage = _ButtonImage;
                }
                else
                {
                    // When size and padding match the recorded values, _ResultImage is reused and
                    // assigned to the base only if the base image differs.
                    if (m_last_ImgWidth == _ImgWidth && m_last_TopSpace == _TopSpace && m_last_LeftSpace == _LeftSpace)
                    {
                        if (base.Image != _ResultImage) base.Image = _ResultImage;
                    }
                    else
                    {
                        // Any failure while creating or drawing the bitmap is swallowed, leaving
                        // the previous image on the button. The recorded values below are still
                        // updated, so the same settings are not tried again until one changes or
                        // ButtonImage is set again.
                        try
                        {
                            //출력이미지 다시 그림
                            Bitmap rt = new Bitmap(_ImgWidth + _LeftSpace, _ImgWidth + _TopSpace, PixelFormat.Format64bppArgb);
                            // The bitmap rt is ImgWidth plus LeftSpace wide and ImgWidth plus
                            // TopSpace high. For example, ImgWidth 24, LeftSpace 0 and TopSpace 8
                            // give a 24x32 bitmap.
                            Graphics g = Graphics.FromImage(rt);
                            Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);
                            g.Clear(Color.Transparent);
                            // The whole source is scaled into the ImgWidth square at the padding
                            // offset, so a non-square source is stretched. A 48x48 source with the
                            // example values becomes 24x24, starting 8 pixels from the top.
                            g.DrawImage(_ButtonImage, new Rectangle(_LeftSpace, _TopSpace, _ImgWidth, _ImgWidth), new Rectangle(0, 0, _ButtonImage.Width, _ButtonImage.Height), GraphicsUnit.Pixel);
                            if (base.Image != null) base.Image = null;
                            base.Image = rt;
                            _ResultImage = rt;
                        }
                        catch
                        {
                        }

                        //다음 비교를 위한 변수 대입
                        m_last_ImgWidth = _ImgWidth;
                        m_last_TopSpace = _TopSpace;
                        m_last_LeftSpace = _LeftSpace;
                    }
                }
            }
            else
            {
                // A null ButtonImage removes the image from the button and clears the stored
                // result.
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
