/*
 * A panel-based button that paints one of five images, stretched to its client area, chosen by
 * enabled state, selection and mouse activity. The field CURRENT holds the image to paint, and
 * DoButton fills it only while it is null, walking a fixed priority list picked by UseSelected,
 * isSelected and Enabled. Callers that need a fresh choice therefore clear CURRENT first. The
 * mouse handlers swap CURRENT straight to the click, hover or normal image and invalidate, but
 * stand aside while selection mode is on or the control is disabled. Paint then draws whatever
 * CURRENT holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public class ImageButton : System.Windows.Forms.Panel, ISupportInitialize
    {
        #region propertys
        /// <summary>
        /// Image drawn by the Paint handler. Null means not yet chosen: DoButton only assigns it
        /// while it is null, and Paint draws nothing over the background in that state.
        /// </summary>
        private Image CURRENT = null;
        private Image imageSelect = null;
        private Image imageNormal = null;
        private Image imageHover = null;
        private Image imageClick = null;
        private Image imageDisable = null;
        private bool _isSelected = false;
        /// <summary>
        /// When true, the image follows isSelected and the mouse handlers leave CURRENT alone.
        /// </summary>
        private bool _UseSelected = false;
        /// <summary>
        /// Tracks whether a mouse button is held on the control. It is set on every MouseDown and
        /// cleared on every MouseUp, before the enabled and selection checks.
        /// </summary>
        public bool isMouseDown = false;
        private sydetro.Type.PanelBorderSetType _BorderSetType = sydetro.Type.PanelBorderSetType.Dot;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Event 
        public ImageButton()
        {
            InitializeComponent();

            // UserPaint plus the double-buffering styles let ImageButton_Paint draw the whole
            // surface off-screen, so swapping images on hover or press is painted in one step.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Returns true only when no image is current and a selected image exists. That is the case
        /// where DoButton, for an enabled selected button, would pick imageSelect.
        /// </summary>
        public bool CanSelectedImage()
        {
            bool ISCAN = false;

            if (CURRENT == null && imageSelect != null) ISCAN = true;

            return ISCAN;
        }

        /// <summary>
        /// Chooses CURRENT by priority and never overrides an image that is already set. Example:
        /// with UseSelected and isSelected true, Enabled, imageSelect set and CURRENT null, CURRENT
        /// becomes imageSelect, viewok is true and the method returns early. With imageSelect null
        /// instead, viewok stays false and the enabled chain below picks normal, then hover, click,
        /// disable, select.
        /// </summary>
        private void DoButton()
        {
            // viewok marks that a selected-state image was assigned. It ends the method before the
            // general enabled/disabled chain and CheckSize.
            bool viewok = false;
            if (UseSelected)
            {
                if (isSelected)
                {

                    if (this.Enabled)
                    {
                        if (CURRENT == null && imageSelect != null)
                        {
                            CURRENT = imageSelect;
                            viewok = true;
                        }
                    }
                    else
                    {
                        // A disabled selected button prefers the disable image, then normal,
                        // hover, click and select in that order.
                        if (CURRENT == null && imageDisable != null)
                        {
                            CURRENT = imageDisable;
                            viewok = true;
                        }
                        if (CURRENT == null && imageNormal != null)
                        {
                            CURRENT = imageNormal;
                            viewok = true;
                        }
                        if (CURRENT == null && imageHover != null)
                        {
                            CURRENT = imageHover;
                            viewok = true;
                        }
                        if (CURRENT == null && imageClick != null)
                        {
                            CURRENT = imageClick;
                            viewok = true;
                        }
                        if (CURRENT == null && imageSelect != null)
                        {
                            CURRENT = imageSelect;
                            viewok = true;
                        }
                    }
                }
                else
                {
                    // An unselected button in selection mode uses the normal-first order. viewok
                    // is left false here, so control continues to the chain below, which leaves
                    // CURRENT untouched if one of these was set.
                    if (CURRENT == null && imageNormal != null)
                    {
                        CURRENT = imageNormal;
                    }
                    if (CURRENT == null && imageHover != null)
                    {
                        CURRENT = imageHover;
                    }
                    if (CURRENT == null && imageClick != null)
                    {
                        CURRENT = imageClick;
                    }
                    if (CURRENT == null && imageDisable != null)
                    {
                        CURRENT = imageDisable;
                    }
                    if (CURRENT == null && imageSelect != null)
                    {
                        CURRENT = imageSelect;
                    }
                }
                if (viewok) return;
            }

            // General fallback: an enabled button prefers normal, hover, click, disable, select,
            // while a disabled one puts the disable image first.
            if (this.Enabled)
            {
                if (CURRENT == null && imageNormal != null)
                {
                    CURRENT = imageNormal;
                }
                if (CURRENT == null && imageHover != null)
                {
                    CURRENT = imageHover;
                }
                if (CURRENT == null && imageClick != null)
                {
                    CURRENT = imageClick;
                }
                if (CURRENT == null && imageDisable != null)
                {
                    CURRENT = imageDisable;
                }
                if (CURRENT == null && imageSelect != null)
                {
                    CURRENT = imageSelect;
                }
            }
            else
            {
                if (CURRENT == null && imageDisable != null)
                {
                    CURRENT = imageDisable;
                }
                if (CURRENT == null && imageNormal != null)
                {
                    CURRENT = imageNormal;
                }
                if (CURRENT == null && imageHover != null)
                {
                    CURRENT = imageHover;
                }
                if (CURRENT == null && imageClick != null)
                {
                    CURRENT = imageClick;
                }
                if (CURRENT == null && imageSelect != null)
                {
                    CURRENT = imageSelect;
                }
            }

            CheckSize();
        }

        private void CheckSize()
        {
        }

        private void ImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Recorded before the early returns, so the flag reflects the press even when the
            // image does not change.
            isMouseDown = true;
            // In selection mode or while disabled, the displayed image is owned by DoButton, so
            // mouse activity does not change it.
            if (UseSelected) return;

            if (!this.Enabled) return;

            // If no click image is set, CURRENT keeps its previous image.
            if (imageClick != null)
            {
                CURRENT = imageClick;
                this.Invalidate();
            }
        }

        /// <summary>
        /// MouseHover fires only after the pointer rests over the control, not on entry, so the
        /// hover image appears after that delay.
        /// </summary>
        private void ImageButton_MouseHover(object sender, EventArgs e)
        {
            if (UseSelected) return;

            if (!this.Enabled) return;

            if (imageHover != null)
            {
                CURRENT = imageHover;
                this.Invalidate();
            }
        }

        private void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            if (UseSelected) return;

            if (!this.Enabled) return;

            // Leaving restores the normal image. With no normal image set, whatever hover or click
            // image was shown stays.
            if (imageNormal != null)
            {
                CURRENT = imageNormal;
                this.Invalidate();
            }
        }

        private void ImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            if (UseSelected) return;

            if (!this.Enabled) return;

            // Same restore as MouseLeave, so releasing returns from the click image to normal
            // rather than to hover.
            if (imageNormal != null)
            {
                CURRENT = imageNormal;
                this.Invalidate();
            }
        }
        #endregion
        #region IE_Property

        [Description("선택 여부")]
        [Category("is Button Selected")]
        public bool isSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // CURRENT is cleared first because DoButton never replaces a non-null image;
                // without it the previous image would stay. Invalidate then repaints.
                _isSelected = value;
                CURRENT = null;
                DoButton();
                this.Invalidate();
            }
        }

        [Description("선택 사용 여부")]
        [Category("is Button Selected")]
        public bool UseSelected
        {
            get
            {
                return _UseSelected;
            }
            set
            {
                // Only a real change runs DoButton. CURRENT is not cleared here, so the shown
                // image changes only if none was current, and no repaint is requested.
                if (_UseSelected != value)
                {
                    _UseSelected = value;
                    DoButton();
                }
            }
        }




        [Description("Image of selected status.")]
        [Category("Button image setting")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public Image ButtonSelect
        {
            get { return imageSelect; }
            // Puts the new image in CURRENT directly, so it shows at the next repaint whatever the
            // selection state. A null value lets DoButton pick a fallback.
            set { imageSelect = value; CURRENT = imageSelect; DoButton(); }
        }

        [Description("Image of general status.")]
        [Category("Button image setting")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public Image ButtonNormal
        {
            get { return imageNormal; }
            // Like ButtonSelect, makes the normal image current at once. A null value lets
            // DoButton choose another.
            set { imageNormal = value; CURRENT = imageNormal; DoButton(); }
        }

        [Description("Image when mouse is placed.")]
        [Category("Button image setting")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public Image ButtonHover
        {
            get { return imageHover; }
            // Does not touch CURRENT, so DoButton adopts the hover image only when nothing is
            // current.
            set { imageHover = value; DoButton(); }
        }

        [Description("Image of status when pressing mouse.")]
        [Category("Button image setting")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public Image ButtonClick
        {
            get { return imageClick; }
            set { imageClick = value; DoButton(); }
        }

        [Description("Image at the time of Enable=False.")]
        [Category("Button image setting")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public Image ButtonDisable
        {
            get { return imageDisable; }
            set { imageDisable = value; DoButton(); }
        }


        /// <summary>
        /// Draws CURRENT scaled to the full client rectangle, so the image stretches with the
        /// control and its aspect ratio is not kept. With CURRENT null, only the background shows.
        /// </summary>
        private void ImageButton_Paint(object sender, PaintEventArgs e)
        {
            if (CURRENT != null)
            {
                // Applies the shared Quality render option to this Graphics before the scaled
                // draw.
                Type.Var.RenderOption(e.Graphics, Type.RenderTypes.Quality);
                e.Graphics.DrawImage(CURRENT, this.ClientRectangle);
            }
        }

        public sydetro.Type.PanelBorderSetType BorderSetType { get { return _BorderSetType; } set { _BorderSetType = value; } }

        /// <summary>
        /// Enabling or disabling switches priority lists, so CURRENT is cleared to let DoButton
        /// choose again, then the control repaints.
        /// </summary>
        private void ImageButton_EnabledChanged(object sender, EventArgs e)
        {
            CURRENT = null;
            DoButton();
            this.Invalidate();
        }
        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Both initialization calls are empty, so each property setter applies its effect at once,
        /// even while the designer is still assigning properties.
        /// </summary>
        public void BeginInit()
        {

        }

        public void EndInit()
        {

        }

        #endregion

        private void ImageButton_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes designer-owned components only on explicit disposal, then lets Panel release
        /// its own handle and children.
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
        /// Sets the defaults (white background, hand cursor, 50 by 50) and wires every event
        /// handler above. The constructor calls it before setting the paint styles.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.White;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Size = new System.Drawing.Size(50, 50);
            this.EnabledChanged += new System.EventHandler(this.ImageButton_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.ImageButton_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImageButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ImageButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.ImageButton_MouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
