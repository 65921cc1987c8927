/*
 * A WinForms panel that paints its own content in one of two modes. In print-like mode it shows a
 * plain background, the text and a one-pixel black border. Otherwise it stretches a back image and
 * a fore image over the client area and can animate the back image's hue from a timer. In both
 * modes it draws the text and an optional lower-right caption. The timer, the paint handler and
 * the size check share the hue fields, so a panel grown past its image pauses the animation and
 * resumes it once it fits again. Command keys are offered to an event before the base class
 * handles them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace sydetro.Win.Tool.UI
{
    public class PanelEx : PanelD
    {
        /// <summary>
        /// Background image; in image mode its size is the reference for stretching and for the fit
        /// check, and it is the image handed to the hue call.
        /// </summary>
        Image _ImageBack = null;
        /// <summary>
        /// Foreground image, drawn over the background. Its size is used only when there is no
        /// background image.
        /// </summary>
        Image _ImageFore = null;
        sydetro.Type.ImageEffect _Effect = sydetro.Type.ImageEffect.None;

        /// <summary>
        /// Width in source pixels of the background image's right-edge strip, which is stretched
        /// down the full height of the panel's right edge.
        /// </summary>
        private int RightCopyPixel = 1;
        private int BottomCopyPixel = 1;

        /// <summary>
        /// Shared text format for every DrawString call on the label text; CheckAlign sets its
        /// alignment, and the constructor makes overflowing text end with an ellipsis.
        /// </summary>
        StringFormat AllSizeFormat = new StringFormat();

        public Font PrintFont = new Font("나눔고딕", 10, FontStyle.Bold);
        public Color PrintColor = Color.SteelBlue;
        public Font RightUnderFont = new Font("arial", 7, FontStyle.Regular);
        public Color RightUnderColor = Color.Gray;


        [Description("is PrintLike"), Category("VELRANIA-PanelEx"), Browsable(true)]
        public Boolean PrintLike
        {
            get { return _PrintLike; }
            set
            {
                if (_PrintLike != value)
                {
                    _PrintLike = value;
                    Invalidate();
                }
            }
        }

        [Description("On Print Like Mode BgColor"), Category("VELRANIA-PanelEx")]
        public Color PrintBackColor
        {
            get { return _PrintBackColor; }
            set
            {
                _PrintBackColor = value;
            }
        }

        [Description("Right Under Desc Text"), Category("VELRANIA-PanelEx")]
        public String RightUnderText
        {
            get { return _RightUnderText; }
            set
            {
                if (_RightUnderText != value)
                {
                    _RightUnderText = value;
                    Invalidate();
                }
            }
        }


        [Description("Use AntiAlis"), Category("VELRANIA-PanelEx")]
        public Boolean UseAntialias
        {
            get { return _UseAntialias; }
            set
            {
                if (_UseAntialias != value)
                {
                    _UseAntialias = value;
                    Invalidate();
                }
            }
        }

        [Description("Fix Image Size. it Mean Draw Real Size"), Category("VELRANIA-PanelEx")]
        public Boolean ImageSizeFixed
        {
            get { return _ImageSizeFixed; }
            set
            {
                if (_ImageSizeFixed != value)
                {
                    _ImageSizeFixed = value;
                }
            }
        }

        [Description("Hue Rotate Timer"), Category("VELRANIA-PanelEx")]
        public Boolean IgnoreSetFocus
        {
            get { return false; }
            set {  }
        }

        /// <summary>
        /// Start time of the current hue run, reset by StartHueRotation and read in TMR_Elapsed
        /// when a sweep wraps.
        /// </summary>
        System.DateTime StartHueTime = DateTime.Now;
        int HueTimeCheck = 0;
        /// <summary>
        /// Interval in milliseconds for the hue timer. Changing it does not touch a timer that is
        /// already running; the value is used when StartHueRotation builds the next timer.
        /// </summary>
        [Description("Hue Rotate Timer"), Category("VELRANIA-PanelEx")]
        public UInt32 HueRotateTimer
        {
            get { return this.RotInterval; }
            set
            {
                if (this.RotInterval != value)
                {
                    this.RotInterval = value;
                }
            }
        }

        /// <summary>
        /// Replaced by a new instance on each StartHueRotation. The field initializer means Stop
        /// and Dispose never see null.
        /// </summary>
        System.Timers.Timer TMR = new System.Timers.Timer();
        
        uint RotInterval = 100;
        /// <summary>
        /// Degrees subtracted from HueData on each timer tick.
        /// </summary>
        int HueStep = 5;
        

        Boolean _ImageSizeFixed = false;

        int _ImageTopMargin = 0;
        int _ImageLeftMargin = 0;
        [Description("Image TopSpace"), Category("VELRANIA-PanelEx")]
        public Int32 ImageTopMargin
        {
            get { return _ImageTopMargin; }
            set
            {
                if (_ImageTopMargin != value)
                {
                    _ImageTopMargin = value;
                }
            }
        }

        [Description("Image Left Space"), Category("VELRANIA-PanelEx")]
        public Int32 ImageLeftMargin
        {
            get { return _ImageLeftMargin; }
            set
            {
                if (_ImageLeftMargin != value)
                {
                    _ImageLeftMargin = value;
                }
            }
        }
        
        /// <summary>
        /// Larger steps give a faster sweep: at 5 a full sweep from 180 to -180 takes 72 ticks,
        /// which is about 7.2 seconds at the default 100 ms interval.
        /// </summary>
        [Description("Hue Rotate Step"), Category("VELRANIA-PanelEx")]
        public Int32 HueRotateStep
        {
            get { return this.HueStep; }
            set
            {
                if (this.HueStep != value)
                {
                    this.HueStep = value;
                }
            }
        }

        [Description("Image Right Border Pixel"), Category("VELRANIA-PanelEx")]
        public Int32 ImageRightPixel
        {
            get { return RightCopyPixel; }
            set { if (RightCopyPixel != value) { RightCopyPixel = value; Invalidate(); } }
        }

        /// <summary>
        /// Alignment for the label text. Only the TextAlign setter turns it into AllSizeFormat
        /// settings.
        /// </summary>
        ContentAlignment tAlign = ContentAlignment.MiddleLeft;
        [Localizable(true), Description("Text Align"), Category("VELRANIA-PanelEx")]
        public ContentAlignment TextAlign
        {
            get
            {
                return tAlign;
            }
            set
            {
                tAlign = value;
                CheckAlign();
                Invalidate();
            }
        }

        /// <summary>
        /// Turns the ContentAlignment into the two StringFormat axes. The Top, Middle and Bottom
        /// rows give LineAlignment Near, Center and Far, and the Left, Center and Right columns
        /// give Alignment Near, Center and Far, so BottomCenter becomes Far and Center.
        /// </summary>
        public void CheckAlign()
        {
            if (tAlign == ContentAlignment.TopLeft)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Near;
                this.AllSizeFormat.Alignment = StringAlignment.Near;
            }
            else if (tAlign == ContentAlignment.TopCenter)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Near;
                this.AllSizeFormat.Alignment = StringAlignment.Center;
            }
            else if (tAlign == ContentAlignment.TopRight)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Near;
                this.AllSizeFormat.Alignment = StringAlignment.Far;
            }
            else if (tAlign == ContentAlignment.MiddleLeft)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Center;
                this.AllSizeFormat.Alignment = StringAlignment.Near;
            }
            else if (tAlign == ContentAlignment.MiddleCenter)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Center;
                this.AllSizeFormat.Alignment = StringAlignment.Center;
            }
            else if (tAlign == ContentAlignment.MiddleRight)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Center;
                this.AllSizeFormat.Alignment = StringAlignment.Far;
            }
            else if (tAlign == ContentAlignment.BottomLeft)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Far;
                this.AllSizeFormat.Alignment = StringAlignment.Near;
            }
            else if (tAlign == ContentAlignment.BottomCenter)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Far;
                this.AllSizeFormat.Alignment = StringAlignment.Center;
            }
            else if (tAlign == ContentAlignment.BottomRight)
            {
                this.AllSizeFormat.LineAlignment = StringAlignment.Far;
                this.AllSizeFormat.Alignment = StringAlignment.Far;
            }
        }

        [Description("Image Bottom Border Pixel"), Category("VELRANIA-PanelEx")]
        public Int32 ImageBottomPixel
        {
            get { return BottomCopyPixel; }
            set { if (BottomCopyPixel != value) { BottomCopyPixel = value; Invalidate(); } }
        }


        [Description("Image of background."), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelEx")]
        public Image ImageBack
        {
            get { return _ImageBack; }
            set { if (_ImageBack != value) { _ImageBack = value; Invalidate(); } }
        }

        [Description("Image of foreground."), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelEx")]
        public Image ImageFore
        {
            get { return _ImageFore; }
            set { if (_ImageFore != value) { _ImageFore = value; Invalidate(); } }
        }

        String labelText = "";
        [Category("VELRANIA-PanelEx"), Description("Text"), DefaultValue(""), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public override string Text
        {
            get
            {
                return labelText;
            }
            set
            {
                if (labelText != value)
                {
                    labelText = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Image effect used by the paint handler; anything other than None routes the background
        /// image through the hue call, unless the panel is larger than its image.
        /// </summary>
        [Category("VELRANIA-PanelEx"), Description("Image Mode"), DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public sydetro.Type.ImageEffect Effect
        {
            get
            {
                return _Effect;
            }
            set
            {
                // The style flags chosen here depend on the effect in force before this
                // assignment, which is stored only afterwards. The first StartHueRotation call,
                // made while the effect is still None, therefore sets all four buffering styles.
                if (_Effect == sydetro.Type.ImageEffect.None)
                {
                    SetStyle(ControlStyles.DoubleBuffer, true);
                    SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                    SetStyle(ControlStyles.UserPaint, true);
                    SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                }
                else if (_Effect == sydetro.Type.ImageEffect.HueRotation)
                {
                    SetStyle(ControlStyles.DoubleBuffer, true);
                }
                if (_Effect != value)
                {
                    _Effect = value;
                }
            }
        }
        /// <summary>
        /// Write-only switch that changes OptimizedDoubleBuffer only while hue rotation is the
        /// current effect; in any other mode a write has no effect.
        /// </summary>
        [Category("VELRANIA-PanelEx"), Description("Hue Rotate Timer")]
        public Boolean OptimizedDoubleBuffer
        {
            set
            {
                if (_Effect == sydetro.Type.ImageEffect.HueRotation)
                {
                    SetStyle(ControlStyles.OptimizedDoubleBuffer, value);
                }
            }
        }

        /// <summary>
        /// AutoScrollPosition reports the scroll offset as negative numbers, so the getter negates
        /// both axes to give positive values. The setter passes the value straight through, because
        /// AutoScrollPosition takes positive values when assigned.
        /// </summary>
        [Browsable(false)]
        public Point ScrollPosition
        {
            get
            {
                return new Point(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);
            }
            set
            {
                this.AutoScrollPosition = value;
            }
        }

        /// <summary>
        /// Raised from ProcessCmdKey before the base class sees the key; a handler can block the
        /// key or rewrite it.
        /// </summary>
        public event EventHandler<sydetro.Type.ProcessCmdKeyArgs> ProcessCmdKeyF;
        public void OnProcessCmdKey(sydetro.Type.ProcessCmdKeyArgs e)
        { if (ProcessCmdKeyF != null) ProcessCmdKeyF(this, e); }

        /// <summary>
        /// Current hue offset in degrees, kept within -180 to 180 by TMR_Elapsed and passed to the
        /// hue call on each paint.
        /// </summary>
        float HueData = 0;
        /// <summary>
        /// Counts how many times the hue sweep has wrapped.
        /// </summary>
        int ReverseCount = 0;
        #region HueRotation

        /// <summary>
        /// Setting Effect first makes the paint handler take the hue branch. The new timer is bound
        /// to this control, so its ticks run on the UI thread and Invalidate can be called from the
        /// handler.
        /// </summary>
        public void StartHueRotation()
        {
            StartHueTime = DateTime.Now;
            this.Effect = sydetro.Type.ImageEffect.HueRotation;
            // A new timer is built each time, so the current RotInterval is applied.
            TMR = new System.Timers.Timer(RotInterval);
            TMR.SynchronizingObject = this;
            TMR.Elapsed += new System.Timers.ElapsedEventHandler(TMR_Elapsed);
            // Each start resets the sweep to 0 degrees, including restarts made by the paint
            // handler after a size change.
            HueData = 0;
            ReverseCount = 0;
            TMR.Start();
            isHUEROTATING = true;

            // isSettedHUE records that rotation was requested, and the paint handler reads it to
            // decide whether to restart after a pause.
            isSettedHUE = true;
        }

        /// <summary>
        /// Stops the ticks and clears the request flag, so the paint handler will not restart
        /// rotation by itself. Effect stays HueRotation.
        /// </summary>
        public void StopHueRotation()
        {
            TMR.Stop();
            isHUEROTATING = false;

            isSettedHUE = false;
        }

        /// <summary>
        /// True while the timer is running.
        /// </summary>
        public Boolean isHUEROTATING = false;
        /// <summary>
        /// True when rotation should run; the paint handler sets it again after a size pause so the
        /// animation can resume.
        /// </summary>
        public Boolean isSettedHUE = false;

        // 타이머에서 이미지의 hue값을 회전시킨다.
        private void TMR_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The hue moves downward by HueStep each tick and wraps to the top of the range. With
            // a step of 5 it reaches -180 after 36 ticks from 0, then jumps to 175.
            HueData -= HueStep;
            if (HueData <= -180)
            {
                if (HueTimeCheck <= 0)
                {
                    int ms = DateTime.Now.Subtract(StartHueTime).Milliseconds;
                    if (ms >= 0)
                    {
                        HueTimeCheck = 2;
                    }
                    else
                    {
                        HueTimeCheck = 1;
                    }
                }
                HueData = 180 - HueStep;
                // Counts completed wraps; it is reset only by StartHueRotation.
                ReverseCount++;
            }

            // Only requests a repaint; the hue itself is applied in PanelEx_Paint.
            Invalidate();
        }

        #endregion

        /// <summary>
        /// Turns on double buffering and user painting and sets ResizeRedraw so a resize repaints
        /// the whole panel. InitializeComponent then wires the paint, resize and key handlers.
        /// </summary>
        public PanelEx()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();
            AllSizeFormat.Trimming = StringTrimming.EllipsisCharacter;
        }

        Boolean _PrintLike = false;
        Color _PrintBackColor = Color.White;
        String _RightUnderText = "";
        Boolean _UseAntialias = false;

        /// <summary>
        /// Its color, black, is used for the border and caption in DrawPrint.
        /// </summary>
        Pen br_print_text = new Pen(Color.Black);
        /// <summary>
        /// DrawPrint insets the text by this many pixels at the top and bottom, and by printspaceR
        /// at the left and right.
        /// </summary>
        int printspace = 2;
        int printspaceR = 4;

        /// <summary>
        /// Paints either print-like mode or image mode, then in both modes draws the lower-right
        /// caption on top.
        /// </summary>
        private void PanelEx_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            if (_PrintLike)
            {
                // Print-like mode ignores both images and the hue effect.
                Type.Var.RenderOption(e.Graphics, sydetro.Type.RenderTypes.FastDrawing);
                e.Graphics.Clear(_PrintBackColor);
                // Text is laid out in DisplayRectangle, which follows scrolling and padding, while
                // the border uses the client rectangle.
                e.Graphics.DrawString(labelText, this.PrintFont, new Pen(PrintColor).Brush, this.DisplayRectangle, AllSizeFormat);
                ControlPaint.DrawBorder(e.Graphics, r, Color.Black, 1, ButtonBorderStyle.Solid, Color.Black, 1, ButtonBorderStyle.Solid, Color.Black, 1, ButtonBorderStyle.Solid, Color.Black, 1, ButtonBorderStyle.Solid);
            }
            else
            {
                Type.Var.RenderOption(e.Graphics, Type.RenderTypes.UsingVelraniaSetting);
                
                // The reference size comes from the background image, or from the foreground image
                // when there is no background; with neither it stays 0 and the fit check is
                // skipped.
                Boolean isResized = false;
                Size imageSize = new Size(0,0);
                if (_ImageBack != null)
                {
                    imageSize = _ImageBack.Size;
                }
                else
                {
                    if (_ImageFore != null)
                        imageSize = _ImageFore.Size;
                }
                if (imageSize.Width > 0)
                {
                    // If the client area is larger than the image on either axis, the panel is
                    // painted without hue. For a 200x100 image, a 250x100 client pauses rotation,
                    // and going back to 200x100 or smaller restarts it.
                    if (r.Width > imageSize.Width || r.Height > imageSize.Height)
                    {
                        isResized = true;
                        if (isHUEROTATING)
                        {
                            StopHueRotation();
                            // StopHueRotation clears the request flag, so it is set again here;
                            // the fit branch below uses it to restart the animation once the panel
                            // fits its image.
                            isSettedHUE = true;
                        }
                    }
                    else
                    {
                        if(!isHUEROTATING && isSettedHUE)
                            StartHueRotation();
                    }
                }
                // The plain branch is taken when there is no effect, or when the panel is larger
                // than its image.
                if (Effect == sydetro.Type.ImageEffect.None || isResized == true)
                {
                    if (_ImageBack != null)
                    {
                        // With ImageSizeFixed the image keeps its own size less the margins;
                        // otherwise it is stretched to the client size less the margins. For
                        // example, a 300x120 client with a left margin of 10 gets a 290-pixel-wide
                        // image starting at x 10.
                        if (ImageSizeFixed)
                        {
                            e.Graphics.DrawImage(_ImageBack, ImageLeftMargin, ImageTopMargin, imageSize.Width - ImageLeftMargin, imageSize.Height - ImageTopMargin);
                        }
                        else
                        {                            
                            e.Graphics.DrawImage(_ImageBack, ImageLeftMargin, ImageTopMargin, r.Width - ImageLeftMargin, r.Height - ImageTopMargin);
                        }
                        // Copies the rightmost RightCopyPixel columns of the source and stretches
                        // them over the full height at the panel's right edge. With the default of
                        // 1 and a 300-pixel-wide client, the destination is x 299, width 1.
                        e.Graphics.DrawImage(_ImageBack, new Rectangle(r.Width - RightCopyPixel, 0, RightCopyPixel, r.Height), new Rectangle(_ImageBack.Width - RightCopyPixel, 0, RightCopyPixel, _ImageBack.Height), GraphicsUnit.Pixel);
                        // Does the same for the bottom rows: BottomCopyPixel source rows are
                        // stretched across the full width at the bottom edge.
                        e.Graphics.DrawImage(_ImageBack, new Rectangle(0, r.Height - BottomCopyPixel, r.Width, BottomCopyPixel), new Rectangle(0, _ImageBack.Height - BottomCopyPixel, _ImageBack.Width, BottomCopyPixel), GraphicsUnit.Pixel);
                    }
                    if (_ImageFore != null)
                    {
                        if (ImageSizeFixed)
                        {
                            e.Graphics.DrawImage(_ImageFore, ImageLeftMargin, ImageTopMargin, imageSize.Width - ImageLeftMargin, imageSize.Height - ImageTopMargin);
                        }
                        else
                        {
                            e.Graphics.DrawImage(_ImageFore, ImageLeftMargin, ImageTopMargin, r.Width - ImageLeftMargin, r.Height - ImageTopMargin);
                        }
                    }
                }
                else
                {
                    // Hue branch: the background image, the target graphics and the current
                    // HueData go to the hue call in place of the plain drawing, and the foreground
                    // is then drawn on top in the usual way.
                    iasm.Picture.UpdateImageHue(_ImageBack, e.Graphics, (float)HueData, 0f, 0f, true);

                    if (_ImageFore != null)
                    {
                        if (ImageSizeFixed)
                        {
                            e.Graphics.DrawImage(_ImageFore, ImageLeftMargin, ImageTopMargin, imageSize.Width - ImageLeftMargin, imageSize.Height - ImageTopMargin);
                        }
                        else
                        {
                            e.Graphics.DrawImage(_ImageFore, ImageLeftMargin, ImageTopMargin, r.Width - ImageLeftMargin, r.Height - ImageTopMargin);
                        }
                    }
                }

                // The text is painted only when it is not empty, in the control's Font and
                // ForeColor.
                if (this.labelText != "")
				{
					try
					{
						// Any exception thrown while drawing the text is caught and ignored, so
						// the border still gets painted.
						e.Graphics.DrawString(this.labelText, this.Font, new Pen(this.ForeColor).Brush, this.DisplayRectangle, AllSizeFormat);
                    }
                    catch
					{
					}
				}

                // Border drawing uses the base class's border check and routine.
                if (AnyBorder())
                {
                    DrawBorder(e, r);
                }
            }
            if (_RightUnderText != "")
            {
                // The caption box keeps the client's top-left corner but is 2 pixels narrower and
                // shorter, which keeps text aligned to the right or bottom away from the edge.
                Rectangle underr = new Rectangle(r.X, r.Y, r.Width - 2, r.Height - 2);
                e.Graphics.DrawString(_RightUnderText, RightUnderFont, new Pen(RightUnderColor).Brush, underr, iasm.AllRightBottomFormat);
            }
        }

        private void PanelEx_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Draws the print-style look into any Graphics and rectangle, for example a printer page:
        /// a one-pixel border in the pen's color, then the text in PrintFont and PrintColor.
        /// </summary>
        public void DrawPrint(Graphics g, Rectangle r)
        {
            Color myClr = br_print_text.Color;

            ControlPaint.DrawBorder(g, r, myClr, 1, ButtonBorderStyle.Solid, myClr, 1, ButtonBorderStyle.Solid, myClr, 1, ButtonBorderStyle.Solid, myClr, 1, ButtonBorderStyle.Solid);
            SizeF oScale = new SizeF((float)Width / (float)r.Width, (float)Height / (float)r.Height);
            // Text box inset by 4 pixels left and right and 2 pixels top and bottom; for a 100x40
            // rectangle that gives a 92x36 box.
            RectangleF temp2 = new RectangleF((float)(r.Left + printspaceR), (float)(r.Top + printspace), (float)(r.Width - printspaceR * 2), (float)(r.Height - printspace * 2));
            g.DrawString(labelText, this.PrintFont, new SolidBrush(PrintColor), temp2, AllSizeFormat);
            
            // The caption is laid out inside the text box rather than the outer rectangle, and
            // uses the border color.
            if (_RightUnderText != "")
            {
                RectangleF underr = new RectangleF(temp2.X, temp2.Y, temp2.Width - 2, temp2.Height - 2);
                g.DrawString(_RightUnderText, RightUnderFont, new Pen(myClr).Brush, underr, iasm.AllRightBottomFormat);
            }
            
        }

        /// <summary>
        /// Passes each command key to ProcessCmdKeyF first.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ProcessCmdKeyF != null)
            {
                sydetro.Type.ProcessCmdKeyArgs m = new sydetro.Type.ProcessCmdKeyArgs();
                m.msg = msg;
                m.keyData = keyData;
                this.OnProcessCmdKey(m);
                // Returning true reports the key as handled, so the base class never sees it.
                if (m.BlockingBase == true) return true;
                // Otherwise any message or key the handler rewrote is what the base class
                // receives.
                msg = m.msg;
                keyData = m.keyData;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void PanelEx_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// When disposing, stops the hue timer before disposing it, then disposes the designer
        /// container and the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TMR.Stop();
                TMR.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelEx
            // 
            this.Paint += new PaintEventHandler(PanelEx_Paint);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(PanelEx_PreviewKeyDown);
            this.Resize += new EventHandler(PanelEx_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
