/*
 * Shows a bitmap either stretched over the client area or warped into a quadrilateral whose four
 * corners can be set in code or dragged with the mouse. LoadBitmap stores the image, wraps it in a
 * FastBitmap texture and resets the corners to the client rectangle; Distort or a drag switches to
 * warped mode. The mouse handlers share nPoint, bDraging and oRect. Moving over a corner selects
 * it, pressing starts a drag, and further moves relocate that corner and repaint, with the Paint
 * handler drawing a green marker around it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public class PictureBoxEx : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Corners in the order top-left, top-right, bottom-right, bottom-left as LoadBitmap sets
        /// them, and passed to QuadDistort in that order.
        /// </summary>
        Point[] Points;
        Bitmap Source = null;
        FastBitmap oTexture = null;
        bool isDistort = false;

        bool bDraging = false;
        /// <summary>
        /// Index into Points of the corner under the mouse, or -1 when there is none.
        /// </summary>
        int nPoint = -1;
        /// <summary>
        /// 10x10 hit box around the selected corner, which is also drawn as the drag marker.
        /// </summary>
        Rectangle oRect = new Rectangle();
        public bool CanMouseDistort = false;

        private bool LoadComplete = false;
        public object TagData1 = null;
        public object TagData2 = null;
        public object TagData3 = null;
        public object TagData4 = null;
        public object TagData5 = null;

        private System.ComponentModel.IContainer components = null;

        public PictureBoxEx()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        #region Drawing_Bitmap
        public void LoadBitmap(Bitmap bmp, bool m_CanMouseDistort)
        {
            // The corners come from the client rectangle at load time, so a later resize doesn't
            // move them.
            LoadComplete = true;

            var rect = ClientRectangle;

            Source = bmp;
            oTexture = new FastBitmap(bmp);

            isDistort = false;
            CanMouseDistort = m_CanMouseDistort;

            Points = new Point[] {   
                                  new Point (0,0), 
                                  new Point (rect.Width ,0),
                                  new Point (rect.Width ,rect.Height),
                                  new Point (0,rect.Height)
                              };

            Invalidate();
        }

        public void Distort(Point pt1, Point pt2, Point pt3, Point pt4)
        {
            isDistort = true;
            Points = new Point[] { pt1, pt2, pt3, pt4 };
            Invalidate();
        }
        #endregion

        public Bitmap GetImage()
        {
            // Renders the control, including its Paint output, into a new bitmap that the caller
            // must dispose.
            var bmp = new Bitmap(Width, Height);
            DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

            return bmp;
        }
        #region Event_Process
        private void PictureBoxEx_Load(object sender, System.EventArgs e)
        {
        }

        private void PictureBoxEx_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
        }

        private void PictureBoxEx_LoadProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        private void PictureBoxEx_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (!LoadComplete) return;
            if (oTexture == null) return;
            sydetro.Type.Var.RenderOption((e.Graphics));


            if (isDistort)
            {
                // A fresh target of client size is rendered on each paint, and the time the warp
                // took is written to Trace.
                var bmp = new FastBitmap(ClientSize);
                var sw = new Stopwatch();
                sw.Start();

                e.Graphics.Clear(Color.Transparent);

                QuadDistort.DrawBitmap(oTexture, Points[0], Points[1], Points[2], Points[3], bmp);
                e.Graphics.DrawImageUnscaled((Bitmap)bmp, Point.Empty);

                sw.Stop();
                System.Diagnostics.Trace.WriteLine("Time:" + sw.ElapsedMilliseconds.ToString());

                if (nPoint >= 0)
                {
                    e.Graphics.DrawRectangle(Pens.Green, oRect);
                }
            }
            else
            {
                // Unwarped mode scales Source to fill the client area without keeping its aspect
                // ratio.
                e.Graphics.DrawImage(Source, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            }
        }

        private void PictureBoxEx_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!LoadComplete) return;
            if (!CanMouseDistort) return;

            // A drag starts only if the pointer was already over a corner when the button was
            // pressed; MouseMove is what sets nPoint.
            if (nPoint >= 0)
            {
                bDraging = true;
            }
        }

        private void PictureBoxEx_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!LoadComplete) return;
            if (!CanMouseDistort) return;

            bDraging = false;
        }

        private void PictureBoxEx_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!LoadComplete) return;
            if (!CanMouseDistort) return;

            var pt = e.Location;
            if (bDraging)
            {
                // During a drag nPoint is not tested again, so the corner follows the pointer even
                // if it moves faster than the 5-pixel hit box; moving any corner switches to
                // warped mode.
                Points[nPoint] = pt;
                var newPoint = Points[nPoint];
                oRect = new Rectangle(newPoint.X - 5, newPoint.Y - 5, 10, 10);
                isDistort = true;
            }
            else
            {
                // The hit test checks the corners in array order and takes the first whose 10x10
                // box contains the pointer; after LoadBitmap, a pointer at (3,4) falls in the box
                // from (-5,-5) to (4,4) and selects corner 0.
                nPoint = -1;
                for (int i = 0; i < Points.Length; i++)
                {
                    var pt1 = Points[i];
                    oRect = new Rectangle(pt1.X - 5, pt1.Y - 5, 10, 10);
                    if (oRect.Contains(pt))
                    {
                        nPoint = i;
                        break;
                    }
                }
            }

            // Repaints only while a corner is selected or being dragged; Refresh paints at once
            // instead of waiting for the next paint.
            if (nPoint >= 0) Refresh();
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxEx
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.PictureBoxEx_LoadCompleted);
            this.LoadProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PictureBoxEx_LoadProgressChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxEx_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBoxEx_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxEx_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBoxEx_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
