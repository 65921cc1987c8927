/*
 * Draws a header strip as a panel with optional top and bottom lines, an image and a text, all
 * painted by hand in the Paint handler. The image is not drawn as assigned: MakePreviewImage
 * scales it into an ImgWidth-square placed at LeftSpace/TopSpace inside a transparent bitmap,
 * keeps that bitmap in Transed_LabelImage and records the spacing that built it in KeyDatas. Paint
 * asks for this bitmap on every repaint and gets the cached one unless the spacing changed.
 * Setters for the image size, spacing, image and alignment rebuild or recheck the cache through
 * RefreshImage, while border and text setters only repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public partial class LabelHeader : PanelD
    {
        #region Variables
        /// <summary>
        /// Side length of the square the image is scaled into; the source is stretched to ImgWidth
        /// by ImgWidth whatever its aspect ratio.
        /// </summary>
        int _ImgWidth = 32;
        /// <summary>
        /// Transparent rows added above the scaled image inside the cached bitmap, so the bitmap is
        /// ImgWidth + TopSpace tall.
        /// </summary>
        int _TopSpace = 0;
        /// <summary>
        /// Transparent columns added left of the scaled image, so the cached bitmap is ImgWidth +
        /// LeftSpace wide.
        /// </summary>
        int _LeftSpace = 0;
        /// <summary>
        /// Source bitmap as assigned; the finalizer disposes it, so the control treats an assigned
        /// bitmap as its own.
        /// </summary>
        Bitmap _LabelImage = null;
        ContentAlignment _ImageAlign = ContentAlignment.MiddleLeft;

        /// <summary>
        /// These border fields are public as well as wrapped by properties; writing a field
        /// directly changes the next paint but does not call Invalidate.
        /// </summary>
        public bool _BorderTopShow = true;
        public int _BorderTopSpace = 1;
        public int _BorderTopLR = 3;
        public Color _BorderTopColor = Color.Gainsboro;

        public bool _BorderBottomShow = true;
        public int _BorderBottomSpace = 1;
        public int _BorderBottomLR = 3;
        public Color _BorderBottomColor = Color.Gainsboro;

        string _Text = "";
        ContentAlignment _TextAlign = ContentAlignment.MiddleLeft;
        Color _TextColor = Color.Black;
        #endregion

        #region Properties

        #region VELRANIA.DisplayStyle
        [Description("Label Image Size")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int ImgWidth
        {
            get { return _ImgWidth; }
            // Only a real change rebuilds; RefreshImage without forcing still rebuilds here
            // because the width is part of the cache key.
            set { if (_ImgWidth != value) { _ImgWidth = value; RefreshImage(); } }
        }
        [Description("Top Image Space")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int TopSpace
        {
            get { return _TopSpace; }
            set { if (_TopSpace != value) { _TopSpace = value; RefreshImage(); } }
        }
        [Description("Left Image Space")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public int LeftSpace
        {
            get { return _LeftSpace; }
            set { if (_LeftSpace != value) { _LeftSpace = value; RefreshImage(); } }
        }
        [Description("Image of Label.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public Bitmap LabelImage
        {
            get { return _LabelImage; }
            // Forced rebuild is needed because the cache key holds only spacing and width, so a
            // new bitmap with the same sizes would otherwise reuse the old scaled copy.
            set { if (_LabelImage != value) { _LabelImage = value; RefreshImage(true); } }
        }
        [Description("Image Align of Label.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public ContentAlignment ImageAlign
        {
            get { return _ImageAlign; }
            // Alignment only moves the bitmap during Paint, yet the setter still forces a fresh
            // scaled copy before repainting.
            set { if (_ImageAlign != value) { _ImageAlign = value; RefreshImage(true); } }
        }


        #endregion

        #region VELRANIA.Border
        [Description("Top Boder Visible(위쪽 Border 보이기)")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public bool BorderTopShow
        {
            get { return _BorderTopShow; }
            // Border settings are read straight in Paint, so repainting is enough and no cache is
            // touched.
            set { if (_BorderTopShow != value) { _BorderTopShow = value; Invalidate(); } }
        }
        [Description("Top Boder Space(위쪽 Border의 위쪽 Space)")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public int BorderTopSpace
        {
            get { return _BorderTopSpace; }
            set { if (_BorderTopSpace != value) { _BorderTopSpace = value; Invalidate(); } }
        }
        [Description("Top Boder LeftRightSpace")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public int BorderTopLR
        {
            get { return _BorderTopLR; }
            set { if (_BorderTopLR != value) { _BorderTopLR = value; Invalidate(); } }
        }
        [Description("Top Boder Color")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public Color BorderTopColor
        {
            get { return _BorderTopColor; }
            set { if (_BorderTopColor != value) { _BorderTopColor = value; Invalidate(); } }
        }



        [Description("Top Boder Visible(아래쪽 Border 보이기)")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public bool BorderBottomShow
        {
            get { return _BorderBottomShow; }
            set { if (_BorderBottomShow != value) { _BorderBottomShow = value; Invalidate(); } }
        }
        [Description("Top Boder Space(아래쪽 Border의 아래쪽 Space)")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public int BorderBottomSpace
        {
            get { return _BorderBottomSpace; }
            set { if (_BorderBottomSpace != value) { _BorderBottomSpace = value; Invalidate(); } }
        }
        [Description("Top Boder LeftRightSpace")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public int BorderBottomLR
        {
            get { return _BorderBottomLR; }
            set { if (_BorderBottomLR != value) { _BorderBottomLR = value; Invalidate(); } }
        }
        [Description("Top Boder Color")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Border")]
        public Color BorderBottomColor
        {
            get { return _BorderBottomColor; }
            set { if (_BorderBottomColor != value) { _BorderBottomColor = value; Invalidate(); } }
        }


        #endregion

        #region VELRANIA.Text
        [Description("Text of Label")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA.Text")]
        [Editor(
        "System.ComponentModel.Design.MultilineStringEditor, System.Design",
        "System.Drawing.Design.UITypeEditor")]
        public string DrawingText
        {
            get { return _Text; }
            // Invalidate(true) repaints child controls too, not just this panel.
            set { if (_Text != value) { _Text = value; Invalidate(true); } }
        }
        [Description("Text Align of Label.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA.Text")]
        public ContentAlignment DrawingTextAlign
        {
            get { return _TextAlign; }
            set { if (_TextAlign != value) { _TextAlign = value; Invalidate(true); } }
        }
        [Description("Text Color of Label.")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("VELRANIA.Text")]
        public Color DrawingTextColor
        {
            get { return _TextColor; }
            set { if (_TextColor != value) { _TextColor = value; Invalidate(true); } }
        }

        #endregion



        #endregion

        /// <summary>
        /// Cached scaled copy of LabelImage built by MakePreviewImage and drawn by Paint.
        /// </summary>
        public Bitmap Transed_LabelImage = null;

        /// <summary>
        /// Keys of the spacing the cache was built for; the build path clears it before adding, so
        /// it holds at most one key.
        /// </summary>
        List<string> KeyDatas = new List<string>();
        public LabelHeader()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to the Paint handler, and
            // ResizeRedraw repaints on every resize so the lines and alignment follow the new
            // size.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            InitializeComponent();
            // The text layout box depends on Padding, so a padding change must repaint.
            this.PaddingChanged += LabelHeader_PaddingChanged;
        }

        private void LabelHeader_PaddingChanged(object sender, EventArgs e)
        {
            // Repaints children as well, matching the text setters.
            this.Invalidate(true);
        }

        ~LabelHeader()
        {
            // Releases both the assigned image and its cached copy when the control is collected.
            if (_LabelImage != null)
            {
                _LabelImage.Dispose();
                _LabelImage = null;
            }
            if (Transed_LabelImage != null)
            {
                Transed_LabelImage.Dispose();
                Transed_LabelImage = null;
            }

        }
        private void LabelHeader_Load(object sender, EventArgs e)
        {
        }
        public Bitmap MakePreviewImage(bool ForcedMake = false)
        {
            Bitmap OriginImg = null;
            Bitmap img = null;
            Bitmap changedimg = null;
            img = LabelImage;
            changedimg = Transed_LabelImage;

            // Cache key from spacing and width; LeftSpace 4, TopSpace 2, ImgWidth 32 gives
            // "_4_2_32".
            string keydata = "_" + _LeftSpace.ToString() + "_" + _TopSpace.ToString() + "_" + _ImgWidth.ToString();
            // With no source image the cached image is disposed and the method returns null, so
            // Paint skips the image and draws only the borders and the text.
            if (img == null)
            {
                if (changedimg != null)
                {
                    changedimg.Dispose();
                    changedimg = null;
                }
                // Dropping the key makes the next call with an image rebuild even if the spacing
                // is unchanged.
                if (KeyDatas.Contains(keydata)) KeyDatas.Remove(keydata);
            }
            else
            {
                if (ForcedMake == false)
                {
                    // Same spacing as the last build: the existing scaled bitmap is returned
                    // without redrawing.
                    if (KeyDatas.Contains(keydata))
                    {
                        return changedimg;
                    }
                }
                // Only the newest layout is kept, so switching back to an older spacing rebuilds.
                KeyDatas.Clear();
                if (changedimg != null)
                {
                    changedimg.Dispose();
                    changedimg = null;
                }
                // With ImgWidth 32, LeftSpace 4 and TopSpace 2 the bitmap is 36 by 34 pixels.
                Bitmap zzz = new Bitmap(_ImgWidth + _LeftSpace, _ImgWidth + _TopSpace, PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(zzz);
                sydetro.Type.Var.RenderOption(g, sydetro.Type.RenderTypes.UsingVelraniaSetting);
                // Clearing to transparent keeps the spacing margins see-through over the panel
                // background.
                g.Clear(Color.Transparent);
                try
                {
                    // The whole source image is mapped onto the 32 by 32 square at (4, 2) in that
                    // example, scaled in both directions.
                    g.DrawImage(img, new Rectangle(_LeftSpace, _TopSpace, _ImgWidth, _ImgWidth), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                }
                catch { }
                g.Dispose();
                g = null;
                changedimg = zzz;
                // Storing in the field lets later calls without forcing return this bitmap.
                Transed_LabelImage = zzz;
                KeyDatas.Add(keydata);
                OriginImg = changedimg;
            }
            // Null when there is no source image, otherwise the freshly built bitmap.
            return OriginImg;
        }
        public void RefreshImage(bool ForcedMake = false)
        {
            MakePreviewImage(ForcedMake);
            this.Invalidate(true);
        }
        private void LabelHeader_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rc = this.ClientRectangle;

            // The line runs from x = LR to x = Width - 2 * LR; with width 387 and LR 3 it spans 3
            // to 381, so the right gap is twice the left.
            if (_BorderTopShow)
                e.Graphics.DrawLine(new Pen(_BorderTopColor), new Point(_BorderTopLR, rc.Top + _BorderTopSpace), new Point(rc.Width - (_BorderTopLR * 2), rc.Top + _BorderTopSpace));
            // ClientRectangle.Bottom equals the height, so with height 65 and space 1 the line
            // sits on row 64, the last visible row.
            if (_BorderBottomShow)
                e.Graphics.DrawLine(new Pen(_BorderBottomColor), new Point(_BorderBottomLR, rc.Bottom - _BorderBottomSpace), new Point(rc.Width - (_BorderBottomLR * 2), rc.Bottom - _BorderBottomSpace));
            // Called without forcing, so a repaint reuses the cached bitmap unless spacing or
            // width changed since the last build.
            Bitmap preview = MakePreviewImage();

            if (preview != null)
            {
            int imageX = 0, imageY = 0;
            // Positions the whole cached bitmap, margins included; with client size 387 by 65 and
            // a 36 by 34 bitmap, MiddleRight gives x 351 and y (65 - 34) / 2 = 15 by integer
            // division.
            switch (_ImageAlign)
            {
                case ContentAlignment.BottomCenter: imageX = (rc.Width - preview.Width) / 2; imageY = (rc.Height - preview.Height); break;
                case ContentAlignment.BottomLeft: imageX = 0; imageY = (rc.Height - preview.Height); break;
                case ContentAlignment.BottomRight: imageX = (rc.Width - preview.Width); imageY = (rc.Height - preview.Height); break;

                case ContentAlignment.MiddleCenter: imageX = (rc.Width - preview.Width) / 2; imageY = (rc.Height - preview.Height) / 2; break;
                case ContentAlignment.MiddleLeft: imageX = 0; imageY = (rc.Height - preview.Height) / 2; break;
                case ContentAlignment.MiddleRight: imageX = (rc.Width - preview.Width); imageY = (rc.Height - preview.Height) / 2; break;

                case ContentAlignment.TopCenter: imageX = (rc.Width - preview.Width) / 2; imageY = 0; break;
                case ContentAlignment.TopLeft: imageX = 0; imageY = 0; break;
                case ContentAlignment.TopRight: imageX = (rc.Width - preview.Width); imageY = 0; break;

                // Any value outside the nine alignments falls back to the top-left corner.
                default: imageX = 0; imageY = 0; break;
            }

            // Drawn at its own pixel size, so no further scaling happens here.
            RectangleF rc2 = new RectangleF(imageX, imageY, preview.Width, preview.Height);
            e.Graphics.DrawImage(preview, rc2);
            }
            // An empty text skips the drawing, leaving only the lines and the image.
            if (_Text != "")
            {
                // Client rectangle and Padding go through ApplyPadding to get the box the text is
                // laid out in.
                Rectangle rct = rc.ApplyPadding(Padding);

                e.Graphics.DrawString(_Text,
                    Font, new SolidBrush(_TextColor), rct, _TextAlign.ToStringFormat());
            }
        }
    }
}
