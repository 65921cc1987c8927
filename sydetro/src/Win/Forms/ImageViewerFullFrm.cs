/*
 * Hosts an imageViewer either maximized and borderless or as a normal sizable window. Paging,
 * mouse-wheel and key events from the inner viewer are passed to the opener viewer along with this
 * form. A notice label sits in a bordered panel at the top-left corner. The panel is resized to
 * wrap the label and is shown only while the label has text. The form closes through a
 * double-click on the image, the corner close picture or the Cancel button, and isClosed records
 * that closing has started.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using sydetro.Type;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;

using sydetro.Events;

namespace sydetro.Win.Forms
{
    public partial class ImageViewerFullFrm : Form
    {
        /// <summary>
        /// Receives forwarded events. While it is null, navigation, wheel and key events go
        /// nowhere.
        /// </summary>
        public imageViewer opener = null;
        public Bitmap image = null;
        /// <summary>
        /// Set in FormClosing so whoever holds this form can tell it is shutting down.
        /// </summary>
        public bool isClosed = false;
        public bool isNoticeColorSet = false;

        public ImageViewerFullFrm()
        {
            InitializeComponent();
            //set double buffering
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Passing true gives a centered, sizable window with a taskbar entry. Double buffering is
        /// turned on only in the full-screen branch.
        /// </summary>
        public ImageViewerFullFrm(bool NormalWindow)
        {
            InitializeComponent();

            if (NormalWindow)
            {
                this.WindowState = FormWindowState.Normal;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.ShowInTaskbar = true;
            }
            else
            {
                //set double buffering
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            }
        }

        public bool _PreventDraw = false;
        public bool PreventDraw
        {
            get
            {
                return _PreventDraw;
            }
            // The flag is mirrored into imgCtl so both stay in step.
            set
            {
                _PreventDraw = value;
                imgCtl.PreventDraw = value;
            }
        }

        private void FrmFullScreen_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void FrmFullScreen_Resize(object sender, EventArgs e)
        {
            // The main panel is kept one pixel larger than the form in each direction.
            PanMain.Width = this.Width + 1;
            PanMain.Height = this.Height + 1;
        }

        private void FrmFullScreen_Load(object sender, EventArgs e)
        {
            // panel 크기 조절
            PanNotice.Left = 0;
            PanNotice.Top = 0;
        }

        private void PanMain_Resize(object sender, EventArgs e)
        {
            int PanMargin = 0;
            imgCtl.Left = PanMargin;
            imgCtl.Top = PanMargin;
            // In zoom mode the viewer is 16 pixels wider and taller than the panel's client area.
            // An 800x600 panel gives an 816x616 viewer.
            if (!imgCtl.isZoomMode)
            {
                imgCtl.Width = PanMain.ClientRectangle.Width - PanMargin * 2;
                imgCtl.Height = PanMain.ClientRectangle.Height - PanMargin * 2;
            }
            else
            {
                imgCtl.Width = PanMain.ClientRectangle.Width - PanMargin * 2 + 16;
                imgCtl.Height = PanMain.ClientRectangle.Height - PanMargin * 2 + 16;
            }

            picClose.Left = this.Width - picClose.Width;
            picClose.Top = 0;

            // The panel wraps the label with its offsets on both sides. A 200-pixel label at Left
            // 5 gives a 210-pixel panel, and the height gets 3 extra pixels.
            PanNotice.Width = lblNotice.Width + (lblNotice.Left * 2);
            PanNotice.Height = lblNotice.Height + (lblNotice.Top * 2) + 3;
        }

        private void imgCtl_ZoomModeChaned(object sender, EventArgs e)
        {
            // Zoom mode changes the viewer's target size, so the layout is applied again.
            PanMain_Resize(null, null);
        }

        private void ImageViewerFullFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClosed = true;
        }

        private void imgCtl_MouseMove(object sender, MouseEventArgs e)
        {
            int picViewSize = 50;
            // The close picture appears only while the pointer is within 50 pixels of the right
            // edge and the top. On a 1920-wide form, X 1880 with Y 30 shows it.
            if (this.Width - e.X <= picViewSize && e.Y <= picViewSize)
            {
                picClose.Visible = true;
            }
            else
            {
                picClose.Visible = false;
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void imgCtl_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void imgCtl_DoubleClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void imgCtl_RequestNextImage(object sender, EventArgs e)
        {
            // The sender passed on is this form, not the inner viewer.
            if (opener != null)
            {
                opener.OnRequestNextImage(this);
            }
        }

        private void imgCtl_RequestPrevImage(object sender, EventArgs e)
        {
            if (opener != null)
            {
                opener.OnRequestPrevImage(this);
            }
        }

        private void imgCtl_MouseWheelMove(object sender, MouseEventArgs e)
        {
            if (opener != null)
            {
                opener.OnMouseWheelMove(this, e);
            }
        }

        private void imgCtl_ProcessingKey(object sender, ProcessingKeyEventArgs e)
        {
            if (opener != null)
            {
                opener.OnProcessingKey(this, e);
            }
        }

        private void lblNotice_SizeChanged(object sender, EventArgs e)
        {
            // Text and back-color changes also come through here. Empty text hides the notice, and
            // otherwise the layout is redone before the panel is shown.
            if (lblNotice.Text == "")
            {
                PanNotice.Visible = false;
            }
            else
            {
                PanMain_Resize(null,null);
                PanNotice.Visible = true;
            }
        }

        private void lblNotice_TextChanged(object sender, EventArgs e)
        {
            lblNotice_SizeChanged(null, null);
        }

        private void lblNotice_BackColorChanged(object sender, EventArgs e)
        {
            // The panel takes the label's color so the border frames a single block.
            PanNotice.BackColor = lblNotice.BackColor;
            lblNotice_SizeChanged(null, null);
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
