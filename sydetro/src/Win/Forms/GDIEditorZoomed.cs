/*
 * Shows and adjusts the magnified view drawn by a GDIEditor. The constructor gives the editor the
 * picMagArea panel to draw into, subscribes to its events and copies the editor's colour, alpha,
 * zoom and ruler-count settings into the controls, calling each handler directly so labels and
 * editor agree. Handlers write changes back to the editor and ask for a redraw only after Load
 * sets LoadCompleted. FormClosing unsubscribes and takes the panel back, and editor events fill
 * the status bar with the image size and the colour under the mouse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using sydetro.Win.Tool.UI;

using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class GDIEditorZoomed : Form
    {
        #region Global Variables
        private GDIEditor editor = null;
        /// <summary>
        /// Stays false through the constructor, so the handlers it calls store settings without
        /// requesting a redraw before the form is shown.
        /// </summary>
        private bool LoadCompleted = false;
        #endregion

        #region Constructor
        public GDIEditorZoomed(GDIEditor m_editor)
        {
            editor = m_editor;
            InitializeComponent();

            this.editor.ZoomChanged += new EventHandler<ZoomChangedArgs>(editor_ZoomChanged);
            this.editor.RealSizeChanged += new EventHandler<RealSizeChangedArgs>(editor_RealSizeChanged);
            this.editor.ZoomedImageChanged += editor_ZoomedImageChanged;

            this.editor.ZoomedPanel = this.picMagArea;
            ZoomedColor.Text = this.editor.ZoomedColor.ToArgb().ToString();
            // Any alpha other than 255 shows as checked, and the handler then sets it to 100; for
            // example, 180 becomes 100.
            Zoomedalpha.Checked = this.editor.Zoomedalpha != 255;
            Zoomedalpha_CheckedChanged(null, null);

            // Assigning a Value equal to the current one raises no ValueChanged, so the handler is
            // called directly; a value outside 1 to 20 makes TrackBar throw.
            ZoomedZoom.Value = this.editor.ZoomedZoom;
            ZoomedZoom_ValueChanged(null, null);

            ZoomedRulCnt.Value = this.editor.ZoomedRulCnt;
            ZoomedRulCnt_ValueChanged(null, null);

            MagStatusBar_Resize(null, null);
        }
        #endregion

        #region Form Event Handler
        private void GDIEditorZoomed_Load(object sender, EventArgs e)
        {
            LoadCompleted = true;
            GDIEditorZoomed_Resize(null, null);
        }

        private void ZoomedColor_TextChange(object sender, EventArgs e)
        {
            // The text holds a signed ARGB integer, as written by the constructor; opaque white is
            // "-1".
            editor.ZoomedColor = Color.FromArgb(ZoomedColor.Text.ToInteger());
            if (LoadCompleted) editor.RefreshZoomedImage();
        }

        private void Zoomedalpha_CheckedChanged(object sender, EventArgs e)
        {
            if (Zoomedalpha.Checked)
            {
                editor.Zoomedalpha = 100;
            }
            else
            {
                editor.Zoomedalpha = 255;
            }
            if (LoadCompleted) editor.RefreshZoomedImage();
        }

        private void ZoomedZoom_ValueChanged(object sender, EventArgs e)
        {
            lblTMag1.Text = ZoomedZoom.Value.ToTrim();
            editor.ZoomedZoom = ZoomedZoom.Value;
            if (LoadCompleted) editor.RefreshZoomedImage();
        }

        private void ZoomedRulCnt_ValueChanged(object sender, EventArgs e)
        {
            lblTMag2.Text = ZoomedRulCnt.Value.ToTrim();
            editor.ZoomedRulCnt = ZoomedRulCnt.Value;
            if (LoadCompleted) editor.RefreshZoomedImage();
        }

        private void GDIEditorZoomed_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and target still removes the earlier
            // subscription.
            editor.ZoomChanged -= new EventHandler<ZoomChangedArgs>(editor_ZoomChanged);
            editor.RealSizeChanged -= new EventHandler<RealSizeChangedArgs>(editor_RealSizeChanged);
            editor.ZoomedImageChanged -= editor_ZoomedImageChanged;
            editor.ZoomedPanel = null;
        }

        private void GDIEditorZoomed_Resize(object sender, EventArgs e)
        {
            Rectangle r = ClientRectangle;
            lblLineB.Width = r.Width;
            // With a client width of 392, the labels go to 392 - 38 = 354 and both track bars get
            // 354 - 99 = 255.
            lblTMag1.Left = lblTMag2.Left = r.Width - lblTMag1.Width;
            ZoomedRulCnt.Width = ZoomedZoom.Width = lblTMag2.Left - ZoomedRulCnt.Left;
            if (LoadCompleted) editor.RefreshZoomedImage();
        }

        private void MagStatusBar_Resize(object sender, EventArgs e)
        {
            // For a 392-wide bar: w1 = 183, the swatch spans 183 to 208, and lblRGB takes the
            // remaining 184.
            int w1 = (MagStatusBar.Width - lblCurColor.Width) / 2;
            lblImgSize.Width = w1;
            lblCurColor.Left = lblImgSize.Right;
            lblRGB.Left = lblCurColor.Right;
            lblRGB.Width = MagStatusBar.Width - lblRGB.Left;
        }

        private void editor_ZoomedImageChanged(object sender, ZoomedImageChangedArgs e)
        {
            var c = e.MouseCenterColor;
            lblCurColor.Text = "";
            lblCurColor.BackColor = c;
            lblRGB.Text = c.R + ", " + c.G + ", " + c.B;
        }

        private void editor_RealSizeChanged(object sender, RealSizeChangedArgs e)
        {
            lblImgSize.Text = (editor.RealSize.Width).FormatNumber(0) + " x " + (editor.RealSize.Height).FormatNumber(0);
        }

        private void editor_ZoomChanged(object sender, ZoomChangedArgs e)
        {
            if (LoadCompleted) editor.RefreshZoomedImage();
        }
        #endregion
    }
}
