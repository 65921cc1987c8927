/*
 * ImageSelector is a user control that shows a picture in a bordered panel with a caption label
 * under it. A left click on the panel or the control opens a file dialog, and a right click clears
 * the picture. Either action sets FileName, which loads the file into the panel background, and
 * then raises ImageChange. The resize handler keeps the 20-pixel label pinned to the bottom and
 * lets the panel fill the rest.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class ImageSelector : UserControl
    {

        /// <summary>
        /// 파일 이름
        /// </summary>
        public string _FileName = "";
        /// <summary>
        /// The stored name only changes on an empty value or after a load succeeds, so it always
        /// names the last image that loaded.
        /// </summary>
        public string FileName
        {

            get
            {
                return _FileName;
            }
            set
            {

                // An empty string clears both the picture and the stored name.
                if (value == "")
                {
                    this.PanHead.BackgroundImage = null;
                    _FileName = "";
                }
                else
                {
                    // Setting the same name again does nothing, so the file is not reloaded.
                    if (_FileName != value)
                    {
                        try
                        {
                            this.PanHead.BackgroundImage = Image.FromFile(value);
                            _FileName = value;
                        }
                        catch
                        {
                            // When the load throws, the picture is cleared but _FileName keeps its
                            // old value.
                            this.PanHead.BackgroundImage = null;
                        }

                    }
                   

                }

            }
        }


        /// <summary>
        /// This sets the panel image directly and does not touch FileName or raise ImageChange.
        /// </summary>
        public Image TargetImage
        {
            get
            {
                return this.PanHead.BackgroundImage;
            }
            set
            {

                this.PanHead.BackgroundImage = value;

            }
        }

        /// <summary>
        /// The Text displayed in the label. input Text
        /// </summary>
        [Localizable(true)]
        [Description("input Text")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public string ForeText
        {
            get { return this.lblHead.Text; }
            set { this.lblHead.Text = value; }
        }

        public Color TextColor
        {
            get { return this.lblHead.ForeColor; }
            set { this.lblHead.ForeColor = value; }
        }
        /// <summary>
        /// Constructor to initialize control introducing giving the layout and containing the element
        /// </summary>
        public ImageSelector()
        {
            InitializeComponent();
        }

        public event EventHandler ImageChange;

        private void OnImageChanged()
        {
            // The event passes null instead of an EventArgs instance, so handlers must not read
            // their second argument.
            if (ImageChange != null)
                ImageChange(this, null);
        }

        private void ImageSelector_Load(object sender, EventArgs e)
        {
            this.BorderStyle = BorderStyle.None;
            // Layout is run once on load because no Resize may have fired yet.
            ImageSelector_Resize(null, null);
        }

        private void ImageSelector_Click(object sender, EventArgs e)
        {
            PanHead_Click(null, null);

        }



        private void ImageSelector_Resize(object sender, EventArgs e)
        {

            this.lblHead.Height = 20;
            this.lblHead.Left = 0;
            // For a 100x120 client area, the label gets Top 100 and Height 20, and the panel gets
            // Height 100.
            this.lblHead.Top = this.ClientRectangle.Height - this.lblHead.Height;
            this.lblHead.Width = this.ClientRectangle.Width;

            this.PanHead.Left = 0;
            this.PanHead.Top = 0;
            this.PanHead.Height = this.lblHead.Top;

            this.PanHead.Width = this.ClientRectangle.Width;
        }

        private void PanHead_Click(object sender, EventArgs e)
        {

        }

        private void PanHead_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {

                this.FileName = "";
                this.OnImageChanged();

            }
            else
            {

                // The Filter becomes "All Images
                // (*.gif,*.jpg,*.png,*.bmp)|*.gif;*.jpg;*.png;*.bmp", with commas shown in the
                // caption and semicolons used as separators in the pattern.
                string aFileTypes = @"*.gif,*.jpg,*.png,*.bmp";

                if (this.FileName != "")
                {

                    // The current file is preset in the dialog so it opens on that file.
                    this.openFileDialog1.FileName = this.FileName;
                }
                else
                {
                    this.openFileDialog1.FileName = "";
                }

                openFileDialog1.Title = sydetro.iasm.Module.GetIasmResource("__IAS_0165", "이미지 파일을 선택 하십시요.", "", "", "");
                openFileDialog1.Filter = "All Images (" + aFileTypes +")|" + aFileTypes.Replace(",",";"); 
                openFileDialog1.Multiselect = false;

                openFileDialog1.ShowDialog();

                // If the dialog returns the preset current name, the FileName setter skips
                // reloading, but ImageChange is still raised.
                if (openFileDialog1.FileName != null && openFileDialog1.FileName != "")
                {

                    this.FileName = openFileDialog1.FileName;
                    this.OnImageChanged();
                }


            }
        }

        private void ImageSelector_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on the control outside the panel get the same left and right button handling
            // as clicks on the panel.
            PanHead_MouseClick(sender, e);
        }

    }
}
