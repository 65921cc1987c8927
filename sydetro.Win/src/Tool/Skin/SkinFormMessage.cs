/*
 * Does the same job as the caption panel on a PanelD base: a transparent panel is positioned and
 * sized from the string settings LeftPoint, TopPoint, WidthPoint and HeightPoint. Setters and
 * Resize route through a design-mode-only LoadControl. That method resolves the skin folder from
 * the release path and SkinID and needs the parent form's name. On a refresh request it reads the
 * matching XML .ski file under preventPaint. Finally it either hides the once-created description
 * panel and applies the numeric settings, or shows that panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using sydetro.Type;
using System.Data.SqlClient;
using sydetro;
using sydetro.Win.Tool.Skin;
using sydetro.Win;

namespace sydetro.Win.Tool.Skin
{
    public class SkinFormMessage : sydetro.Win.Tool.UI.PanelD
    {
        #region [Component generated using designer]
        private System.ComponentModel.IContainer components = null;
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
            this.SuspendLayout();
            // 
            // SkinFormMessage
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Size = new System.Drawing.Size(100, 20);
            this.Text = "Window form title.";
            this.Resize += new System.EventHandler(this.SkinFormMessage_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SkinFormMessage_Paint);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Made once in design mode through talroRo.Forms.MakeSkinDescPanel and added as a child;
        /// preview hides it and non-preview shows it.
        /// </summary>
        private Panel SkinDescPanel = null;
        private bool isPainted = false;

        #region [Declaration]
        private Form frmParent = null;
        /// <summary>
        /// Guards against re-entry: while set, LoadControl(bool) returns immediately.
        /// </summary>
        private bool preventPaint = false;
        public string releasePath = "";
        /// <summary>
        /// Filled on each load as the skin folder path; the .ski file name is appended to it.
        /// </summary>
        public string skinTargetPath = "";
        private bool reloaded = false;

        private bool c_preview = false;
        private bool c_runMode = false;

        private string desc = "";
        private string left = "";
        private string top = "";
        /// <summary>
        /// Only values that iasm.Identify.IsNumber accepts are applied; anything else keeps the
        /// current size.
        /// </summary>
        private string width = "";
        private string height = "";
        #endregion

        #region [Custom properties]
        [Description("Preview of item.")]
        [Category("Item global setting")]
        public bool Preview
        {
            get
            {
                return c_preview;
            }

            set
            {
                if (c_preview != value)
                {
                    c_preview = value;
                    LoadControl();
                }
            }
        }

        [Browsable(false)]
        public bool RunMode
        {
            get
            {
                return c_runMode;
            }

            set
            {
                c_runMode = value;
                // Enables preview by writing the field directly, so this does not trigger a load.
                if (c_runMode)
                    c_preview = true;
            }
        }

        [Description("Description")]
        [Category("Skin item setting")]
        public string Desc
        {
            get { return desc; }
            set { desc = value; LoadControl(); }
        }
        [Description("Left(x axis)  axis.")]
        [Category("Skin item setting")]
        public string LeftPoint
        {
            get { return left; }
            set { left = value; LoadControl(); }
        }
        [Description("Upper (y axis)  axis.")]
        [Category("Skin item setting")]
        public string TopPoint
        {
            get { return top; }
            set { top = value; LoadControl(); }
        }
        [Description("Area Pixel value. Enter * for auto calculation.")]
        [Category("Skin item setting")]
        public string WidthPoint
        {
            get { return width; }
            set { width = value; LoadControl(); }
        }
        [Description("Height Pixel value. Enter * for auto calculation.")]
        [Category("Skin item setting")]
        public string HeightPoint
        {
            get { return height; }
            set { height = value; LoadControl(); }
        }
        [Description("Read information saved in skifile and apply to screen.")]
        [Category("Skin item setting")]
        public bool ReLoad
        {
            get { return reloaded; }
            set
            {
                if (value)
                {
                    // Setting ReLoad to true forces the .ski file to be reread; the backing field
                    // stays false, so the property reads false again.
                    LoadControl(true);
                    reloaded = false;
                }
            }
        }
        #endregion

        public SkinFormMessage()
        {
            InitializeComponent();
            if (this.DesignMode) Preview = false;
        }

        private void SkinFormMessage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (isPainted) return;
            LoadControl();

        }

        private void SkinFormMessage_Resize(object sender, System.EventArgs e)
        {
            // Inside a load, ReAlignControl's size change raises Resize again, but preventPaint
            // makes that inner call return.
            LoadControl();
        }

        /// <summary>
        /// Each setting is applied separately when numeric. For example, TopPoint "40" with
        /// LeftPoint "" moves the panel to top 40 and keeps its left edge.
        /// </summary>
        public void ReAlignControl()
        {
            if (releasePath.Equals("")) return;

            if (iasm.Identify.IsNumber(WidthPoint))
            {
                this.Width = WidthPoint.ToInteger();
            }
            if (iasm.Identify.IsNumber(HeightPoint))
            {
                this.Height = HeightPoint.ToInteger();
            }
            if (iasm.Identify.IsNumber(TopPoint))
            {
                this.Top = TopPoint.ToInteger();
            }
            if (iasm.Identify.IsNumber(LeftPoint))
            {
                this.Left = LeftPoint.ToInteger();
            }

        }

        private void LoadControl()
        {
            if (!this.DesignMode) return;
            LoadControl(false);
        }

        public void LoadControl(bool refreshFileNow)
        {
            if (preventPaint) return;
            // Only the designer fills an empty release path; with none, loading stops.
            if (releasePath.Equals("") && this.DesignMode)
                releasePath = talroRo.Product.devSetting.ReleasePath.Validate();

            if (releasePath.Equals("")) return;

            #region [Skin file]
            // Built as releasePath through AddRight("\\"), then Images\Skin\, the SkinID and a
            // closing backslash.
            skinTargetPath = releasePath.AddRight("\\") + "Images\\Skin\\" + talroRo.Product.appSetting.SkinID + "\\";
            if (skinTargetPath.Equals("")) return;

            if (frmParent == null)
                frmParent = this.FindForm();

            string ownerName = "";
            try
            {
                ownerName = frmParent.Name;
            }
            catch
            {
            }
            // With no parent form name there is no .ski name. isPainted stays false, so the next
            // Paint retries the load.
            if (ownerName.Equals("")) return;

            if (this.DesignMode && refreshFileNow)
            {
                // For example, form "frmMain" and panel "msgBox" read frmMain__msgBox.ski.
                string iniPath = skinTargetPath + ownerName + "__" + this.Name + ".ski";
                if (System.IO.File.Exists(iniPath))
                {
                    System.Xml.Serialization.XmlSerializer formatter = new System.Xml.Serialization.XmlSerializer(typeof(sydetro.Type.SkinItemInfo));
                    System.IO.Stream stream = new System.IO.FileStream(iniPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    sydetro.Type.SkinItemInfo rs = (sydetro.Type.SkinItemInfo)formatter.Deserialize(stream);
                    stream.Close();

                    // Blocks the load each setter below would otherwise start while the file
                    // values are applied.
                    preventPaint = true;
                    LeftPoint = rs.left;
                    TopPoint = rs.top;
                    WidthPoint = rs.width;
                    Desc = rs.desc;
                    HeightPoint = rs.height;
                    preventPaint = false;

                }
            }
            #endregion

            #region [Desc Panel]
            if (this.DesignMode && SkinDescPanel == null)
            {
                SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
                this.Controls.Add(SkinDescPanel);
            }
            #endregion

            // Held while the description panel is toggled and ReAlignControl runs, so the events
            // they raise do not start nested loads.
            preventPaint = true;

            #region [Preview]
            if (c_preview)
            {
                talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);
                ReAlignControl();
            }
            else
            {
                talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
            }
            #endregion

            preventPaint = false;
            // Set only after a full pass; from then on, Paint no longer triggers loading.
            isPainted = true;
        }
    }
}
