/*
 * Shows a skinned splash layout on a Windows Forms panel: a background image from a skin folder,
 * plus two labels for a loading message and the product version, each placed by its own SplashItem
 * settings block. Most property setters store their value and call LoadControl(), which does
 * anything only in design mode, where it runs LoadControl(false); the Move, Resize and
 * VisibleChanged events and the first Paint event take the same route. LoadControl(bool) builds
 * the skin folder from releasePath and the active SkinID. It can first reread a __Splash.ski XML
 * file into the fields, then either draws the preview through ReAlignControl or shows a
 * description panel. Nothing is drawn until releasePath is set and the control sits on a form with
 * a non-empty name. The preventPaint flag stops the size and image changes made during a render
 * from starting a nested pass.
 */
using System.Drawing.Drawing2D;
using sydetro.Type;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace sydetro.Win.Tool.Skin
{
	/// <summary>
	/// SkinSplash에 대한 요약 설명입니다.
	/// </summary>
	public class SkinSplash : System.Windows.Forms.Panel
	{
		#region 초기화 및 멤버필드

		private System.Windows.Forms.Label lblversion;
		/// <summary>
		/// Set at the end of each completed LoadControl(bool) pass and never cleared, so once it is
		/// true, Paint events no longer trigger a load.
		/// </summary>
		private bool  isPainted		= false;
		/// <summary>
		/// Name of the image currently assigned to BackgroundImage; comparing it with imageName
		/// keeps the same file from being reopened on every pass.
		/// </summary>
		private string c_imageName	= "";
		private string imageName	= "";
		private bool isTopmost		= true;
		private int opacity			= 100; 
		private int closingMileTime = 3000;
		private System.Windows.Forms.Label lblmessage;
		private bool reloaded		= false;
		/// <summary>
		/// Transparent colour kept as a packed ARGB integer, as produced by Color.ToArgb;
		/// TransColor and TransparentColorString convert it back.
		/// </summary>
		private int transParentColor = 0;
		private bool c_preview		= false;
		private bool c_runMode		= false;
		/// <summary>
		/// Root folder of the skin images; while it is empty, LoadControl(bool) and ReAlignControl
		/// return without doing anything, except that design mode fills it from the developer
		/// settings.
		/// </summary>
		public string releasePath	= "";
		/// <summary>
		/// Owning form, looked up by FindForm on the first pass that finds one and reused
		/// afterwards.
		/// </summary>
		private System.Windows.Forms.Form frmParent = null;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The message and version blocks are created by their field initializers before this body
		/// runs, so their defaults can be set here; InitializeComponent runs last, so no event
		/// handler is attached yet and setting Visible cannot start a load.
		/// </summary>
		public SkinSplash()
		{
            // Message defaults: white Arial 8 on black in a 600 by 24 strip at (0, 110), hidden
            // until MShow or a .ski file turns it on.
            message.BackColor       = "black";
            message.FontColor       = "white";
            message.FontFace        = "arial";
            message.FontSize        = 8;
            message.Left            = 0;
            message.Top             = 110;
            message.Height          = 24;
            message.Width           = 600;
            message.TextAlign       = "";
            message.Show            = false;

            // Version defaults: black Arial 7 on a transparent background in an 80 by 24 box at
            // (380, 70), also hidden.
            version.BackColor      = "Transparent";
            version.FontColor      = "black";
            version.FontFace       = "arial";
            version.FontSize       = 7;
            version.Left           = 380;
            version.Top            = 70;
            version.Height         = 24;
            version.Width          = 80;
            version.TextAlign      = "";
            version.Show           = false;
			this.Visible		   = false; 
			// Together these three styles make the panel paint through an off-screen buffer, which
			// avoids flicker when the background image and labels are redrawn.
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer,true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint,true);
			InitializeComponent();
		}

        [System.ComponentModel.Description("Preview of item."), System.ComponentModel.Category("Item global setting")]
        public bool Preview
        {
            get
            {
                return this.c_preview;
            }
            set
            {
                // Only a real change reloads, so assigning the same value again does no work.
                if (this.c_preview != value)
                {
                    this.c_preview = value;
                    this.LoadControl();
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool RunMode
        {
            get
            {
                return this.c_runMode;
            }
            set
            {
                // Run mode turns preview on directly through the field, without calling
                // LoadControl, so the next LoadControl(bool) pass draws the image and labels
                // instead of the description panel.
                this.c_runMode = value;
                if (this.c_runMode)
                {
                    this.c_preview = true;
                }
            }
        }
        
        #endregion


		[System.ComponentModel.Description("Name of image in skin pack."), System.ComponentModel.Category("Skin item setting")]
		public string ImageName
		{
			set
			{
				// Like the setters below, this stores the value and then calls LoadControl(),
				// which has effect only in design mode; at run time the new value appears after
				// the next LoadControl(bool) call.
				this.imageName = value;
				this.LoadControl();
			}
			get
			{
				return this.imageName;
			}
		}

        [System.ComponentModel.Description("Whether it is uppermost window"), System.ComponentModel.Category("Skin item setting")]
		public bool IsTopmost
		{
			set
			{
				this.isTopmost = value;
				this.LoadControl();
			}
			get
			{
				return this.isTopmost;
			}
		}

        [System.ComponentModel.Description("Opacity of form. 0~100"), System.ComponentModel.Category("Skin item setting")]
		public int Opacity
		{
			set
			{
				this.opacity = value;
				this.LoadControl();
			}
			get
			{
				return this.opacity;
			}
        }

        [System.ComponentModel.Description("Time until window is closed"), System.ComponentModel.Category("Skin item setting")]
        public int ClosingMileTime
        {
            set
            {
                this.closingMileTime = value;
                this.LoadControl();
            }
            get
            {
                return this.closingMileTime;
            }
        }

        [System.ComponentModel.Description("Setting of transparent color in form"), System.ComponentModel.Category("Skin item setting")]
		public System.Drawing.Color TransColor
		{
			set
			{
				// Kept as an ARGB integer; for example Color.FromArgb(255, 0, 255) is stored as
				// its packed value and read back as the same colour through Color.FromArgb(int).
				this.transParentColor = value.ToArgb();
				this.LoadControl();
			}
			get
			{
				return Color.FromArgb(this.transParentColor);
			}
		}

        [System.ComponentModel.Description("Style value"), System.ComponentModel.Category("Skin item setting")]
		public int SpecialStyle
		{
			set
			{
				this.specialStyle = value;
				this.LoadControl();
			}
			get
			{
				return this.specialStyle;
			}
		}

        [System.ComponentModel.Description("Additional setting string"), System.ComponentModel.Category("Skin item setting")]
		public string SpecialString
		{
			set
			{
				this.specialString = value;
				this.LoadControl();
			}
			get
			{
				return this.specialString;
			}
		}

        [System.ComponentModel.Description("Read information saved in skifile and apply to screen."), System.ComponentModel.Category("Skin item setting")]
		public bool ReLoad
		{
			// Setting true forces LoadControl(true), which rereads the __Splash.ski file in design
			// mode; the flag is then stored as false, so the property always reads false and can
			// be set again to repeat the reload.
			set
			{
				if(value)
				{
					this.LoadControl(true);
					reloaded = false;
				}
			}
			get
			{
				return this.reloaded;
			}
		}

        [System.ComponentModel.Description("Setting of background color of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color VBackColor
        {
            // The version block keeps its colours as names: the getter turns the stored name back
            // into a Color with Color.FromName, and the setter stores Color.Name.
            get
            {
                return Color.FromName(this.version.BackColor);
            }
            set
            {
                this.version.BackColor = value.Name;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font color setting of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color VFontColor
        {
            get
            {
                return Color.FromName(this.version.FontColor);
            }
            set
            {
                this.version.FontColor = value.Name;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font name of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public string VFontFace
        {
            get
            {
                return this.version.FontFace;
            }
            set
            {
                this.version.FontFace = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font size of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public int VFontSize
        {
            get
            {
                return this.version.FontSize;
            }
            set
            {
                this.version.FontSize = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Height of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public int VHeight
        {
            get
            {
                return this.version.Height;
            }
            set
            {
                this.version.Height = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Left font of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public int VLeft
        {
            get
            {
                return this.version.Left;
            }
            set
            {
                this.version.Left = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Whether to show font of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public bool VShow
        {
            get
            {
                return this.version.Show;
            }
            set
            {
                this.version.Show = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font arrangement of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public string VTextAlign
        {
            get
            {
                return this.version.TextAlign;
            }
            set
            {
                this.version.TextAlign = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Height of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public int VTop
        {
            get
            {
                return this.version.Top;
            }
            set
            {
                this.version.Top = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Area of version part"), System.ComponentModel.Category("Kkin item setting[version part]")]
        [System.ComponentModel.Browsable(true)]
        public int VWidth
        {
            get
            {
                return this.version.Width;
            }
            set
            {
                this.version.Width = value;
                this.LoadControl();
            }
        }

        /// <summary>
        /// The M properties mirror the V properties above but act on the message block.
        /// </summary>
        [System.ComponentModel.Description("Background color setting of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color MBackColor
        {
            get
            {
                return Color.FromName(this.message.BackColor);
            }
            set
            {
                this.message.BackColor = value.Name;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font color setting of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color MFontColor
        {
            get
            {
                return Color.FromName(this.message.FontColor);
            }
            set
            {
                this.message.FontColor = value.Name;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font name of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public string MFontFace
        {
            get
            {
                return this.message.FontFace;
            }
            set
            {
                this.message.FontFace = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font size of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public int MFontSize
        {
            get
            {
                return this.message.FontSize;
            }
            set
            {
                this.message.FontSize = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Height of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public int MHeight
        {
            get
            {
                return this.message.Height;
            }
            set
            {
                this.message.Height = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Left font of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public int MLeft
        {
            get
            {
                return this.message.Left;
            }
            set
            {
                this.message.Left = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Whether to show font of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public bool MShow
        {
            get
            {
                return this.message.Show;
            }
            set
            {
                this.message.Show = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Font arrangement of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public string MTextAlign
        {
            get
            {
                return this.message.TextAlign;
            }
            set
            {
                this.message.TextAlign = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Height of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public int MTop
        {
            get
            {
                return this.message.Top;
            }
            set
            {
                this.message.Top = value;
                this.LoadControl();
            }
        }

        [System.ComponentModel.Description("Area of splash part"), System.ComponentModel.Category("Setting of skin item [splash part]")]
        [System.ComponentModel.Browsable(true)]
        public int MWidth
        {
            get
            {
                return this.message.Width;
            }
            set
            {
                this.message.Width = value;
                this.LoadControl();
            }
        }

		/// <summary>
		/// Resize, Move and VisibleChanged all rerun LoadControl(); during a render, preventPaint
		/// makes these calls return at once, which matters because ReAlignControl itself changes
		/// Width and Height.
		/// </summary>
		private void Splash_Resize(object sender, System.EventArgs e)
		{
			LoadControl();
		}

		private void Splash_Move(object sender, System.EventArgs e)
		{
			LoadControl();
		}

		private void Splash_VisibleChanged(object sender, System.EventArgs e)
		{
            
			LoadControl();
		}

		/// <summary>
		/// Only paints that come before the first completed LoadControl(bool) pass trigger a load;
		/// after that, isPainted is true and this handler returns at once.
		/// </summary>
		private void Splash_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            if (this.isPainted)
            {
                return;
            }
			LoadControl();
		}

		#region Version and line information part
        /// <summary>
        /// it is string display surface of version and message.
        /// </summary>
		private SplashItem version  = new SplashItem();
        /// <summary>
        /// message holds the settings for the loading-message text and version those for the
        /// version text; their values come from the constructor, the V and M properties and the
        /// .ski reader.
        /// </summary>
        private SplashItem message  = new SplashItem();
        #endregion
        #region Extra value setting or service
        /// <summary>
        /// ---- additional information and style
        /// </summary>
		private int specialStyle	= 1;  //---special style value in form
		/// <summary>
		/// Extra setting text, read from field 24 of the .ski description.
		/// </summary>
		private string specialString = "";
		#endregion
		/// <summary>
		/// Description panel, created once in design mode and shown instead of the preview while
		/// Preview is off.
		/// </summary>
		private System.Windows.Forms.Panel SkinDescPanel = null;

        /// <summary>
        /// Formats the transparent colour as R,,G,,B with double-comma separators, the form the
        /// .ski reader parses; for example, magenta gives 255,,0,,255. The alpha channel is not
        /// included.
        /// </summary>
        public string TransparentColorString()
		{
			string returnValue = "";
			Color setcolor	= Color.FromArgb(this.transParentColor);
			returnValue = setcolor.R.ToString() + ",," + setcolor.G.ToString() + ",," + setcolor.B.ToString();
			return returnValue;
		}

		/// <summary>
		/// Skin folder for the active SkinID, rebuilt on every LoadControl(bool) pass and used to
		/// find both the .ski file and the background image.
		/// </summary>
		private string skinTargetPath = "";	
		/// <summary>
		/// Reentrancy guard that is true only while LoadControl(bool) is rendering, so loads
		/// started by the Resize or image changes it causes return at once.
		/// </summary>
		private bool   preventPaint = false;

        /// <summary>
        /// Sizes the panel to the background image and then lays out the two labels; nothing
        /// happens when releasePath is empty or no background image is set, so it depends on an
        /// image having been loaded, normally by LoadControl(bool).
        /// </summary>
        public void ReAlignControl()
		{
            //-release path가 지정되지 않으면 수행하지 않는다.
			if(this.releasePath == "") return;
			//배경화면 설정
			if(this.BackgroundImage != null)
			{
				// Changing the size raises Resize, which comes back into LoadControl() and is
				// stopped by preventPaint when this runs inside a render.
				this.Width  = this.BackgroundImage.Width;
				this.Height = this.BackgroundImage.Height;

                // The lblversion label displays the message block with the placeholder text
                // Loading Message, and lblmessage further down displays the version block.
                System.Windows.Forms.Label lb = this.lblversion;
                if (this.message.Show)
                {
                    lb.Text = "Loading Message";
                    lb.Left = this.message.Left;
                    lb.Top  = this.message.Top;
                    // A width or height of zero or less keeps the label's current size.
                    if (this.message.Width > 0) lb.Width = this.message.Width;
                    if (this.message.Height > 0) lb.Height = this.message.Height;
                    if (this.message.FontColor != "") lb.ForeColor = Color.FromName(this.message.FontColor);

                    // An empty font name is replaced with arial in the settings themselves, so the
                    // default persists; FontSize must be above zero because the Font constructor
                    // rejects smaller sizes.
                    if (this.message.FontFace == "") this.message.FontFace = "arial";
                    System.Drawing.Font lf = new Font(this.message.FontFace, this.message.FontSize);
                    lb.Font = lf;
                    // Only left, center and right are recognised; any other value, including the
                    // empty default, leaves the label's alignment as it was.
                    if (this.message.TextAlign == "left")
                    {
                        lb.TextAlign = ContentAlignment.TopLeft;
                    }
                    else if (this.message.TextAlign == "center")
                    {
                        lb.TextAlign = ContentAlignment.TopCenter;
                    }
                    else if (this.message.TextAlign == "right")
                    {
                        lb.TextAlign = ContentAlignment.TopRight;
                    }
                    // Colour strings are resolved by name with Color.FromName, and an empty string
                    // keeps the label's current colour.
                    if (this.message.BackColor != "") lb.BackColor = Color.FromName(this.message.BackColor);
                    lb.Visible = true;
                    lb.Refresh();
                }
                else
                {
                    lb.Visible = false;
                }

                // The version label shows Application.ProductVersion at the position and in the
                // style of the version block, following the same steps as the message block above.
                lb	= this.lblmessage;
				if (this.version.Show)
				{
					lb.Text  = Application.ProductVersion.ToString();
					lb.Left  = this.version.Left;
					lb.Top	 = this.version.Top;
					if(this.version.Width  > 0)		lb.Width  = this.version.Width;
					if(this.version.Height > 0)		lb.Height = this.version.Height;
					if(this.version.FontColor != "")lb.ForeColor = Color.FromName(this.version.FontColor);
					if(this.version.FontFace == "")	this.version.FontFace = "arial";
					System.Drawing.Font lf = new Font(this.version.FontFace, this.version.FontSize);
					lb.Font = lf;
					if (this.version.TextAlign == "left")
					{
                        lb.TextAlign = ContentAlignment.TopLeft;
					}
					else if (this.version.TextAlign == "center")
					{
                        lb.TextAlign = ContentAlignment.TopCenter;
					}
					else if (this.version.TextAlign == "right")
					{
                        lb.TextAlign = ContentAlignment.TopRight;
					}
					if(this.version.BackColor != "")	lb.BackColor = Color.FromName(this.version.BackColor);
					lb.Visible = true;
					lb.Refresh();
				}
				else
				{
					lb.Visible = false;
				}
			}
		}

        /// <summary>
        /// Entry point for property setters and events: at run time it returns at once, so these
        /// changes refresh the display only while the control is hosted in a designer.
        /// </summary>
        private void LoadControl()
		{
            if (this.DesignMode == false) return;
			LoadControl(false);
		}

        /// <summary>
        /// --- reads information to form back
        /// </summary>
		public void LoadControl(bool refreshFileNow)
		{
			//-preventPaint빠지거나 releasePath지정이 안되면 수행할 수 없다.
			if (this.preventPaint) return;
            // In design mode, an empty releasePath is taken from the developer settings through
            // ExtensionString.Validate; at run time the caller must set it and call
            // LoadControl(bool) directly, otherwise the next line ends the pass.
            if ((this.releasePath == "") && (this.DesignMode)) this.releasePath = ExtensionString.Validate(talroRo.Product.devSetting.ReleasePath);
			if (this.releasePath == "") return;

            // The skin folder is releasePath joined by ExtensionString.AddRight with a backslash,
            // followed by Images\Skin\, the active SkinID and a final backslash.
            this.skinTargetPath = ExtensionString.AddRight(this.releasePath, "\\") + "Images\\Skin\\" + talroRo.Product.appSetting.SkinID + "\\";

			if (this.skinTargetPath == "") return;
			// When the control is not yet on a form, FindForm returns null and reading Name
			// throws; the empty catch swallows this and the pass ends without drawing. frmParent
			// stays null, so the lookup is retried on the next call.
			if(this.frmParent == null)
				this.frmParent = this.FindForm();
			string frmName = "";
			try
			{
				frmName = frmParent.Name;
			}
			catch{}
			if (frmName == "") return;

			//--데자인 모드 상태에선 싸그리 새로 데이타 다시 읽는다.
			if(this.DesignMode)
			{
				// Only an explicit refresh in design mode reads the file; all other passes draw
				// from the values already in the fields.
				if(refreshFileNow)
				{
					//-지정된 스킨이미지 폴더에 ski파일이 있을 경우
					string pathName = skinTargetPath + "__Splash.ski";
					if(System.IO.File.Exists(pathName))
					{
                        // The file holds XML for SkinItemInfo; its imageName names the background
                        // image, and its desc carries every other setting as one ||-separated
                        // string.
                        System.Xml.Serialization.XmlSerializer xmlserializerFrm = new System.Xml.Serialization.XmlSerializer(typeof(SkinItemInfo)); 

						System.IO.Stream OpenFileStream = new System.IO.FileStream(pathName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
						SkinItemInfo tobefilledFrmInfo = (SkinItemInfo)xmlserializerFrm.Deserialize(OpenFileStream); 
						// After the stream is closed, the image name is assigned through the
						// ImageName property, which runs a nested LoadControl(false) pass with the
						// older settings before the fields below are filled.
						OpenFileStream.Close();
						
						//-xml파일에서 읽어서 인터페이스 중 필요한 항목으로 정리한다.
						//-일단 읽은 내역을 몽땅 속성으로 정리한다.
						//-내역을 채우기 전에 읽은 이미지 이름을 채워놓는다.
						this.ImageName = tobefilledFrmInfo.imageName;
						
						//-설명에 있는 항목들을 속성으로 채운다.
						string[] properties = ExtensionString.Split(tobefilledFrmInfo.desc, "||");
						string strTransColor = "";
                        // Fields by position: 0 topmost; 1 opacity; 2 a colour value parsed into a
                        // local; 3 to 12 the version block (show, left, top, width, height, font
                        // face, font colour, font size, alignment, back colour); 13 to 22 the
                        // message block in the same order; 23 special style; 24 special string;
                        // and an optional 25, the transparent colour. With fewer than 25 fields,
                        // none of them is applied.
                        if (properties.Length >= 25)
						{
							int startPosIdx = 0;
							// A flag is only turned on by the exact text true; any other text
							// leaves the current value unchanged rather than clearing it.
							if(properties[startPosIdx] == "true")
								{ this.isTopmost = true; }		startPosIdx++;

							// Values are written to the fields directly, not through the
							// properties, so filling them does not start a LoadControl pass for
							// each one.
							this.opacity = ExtensionString.ToInteger(properties[startPosIdx]);	startPosIdx++;
							int iClr = ExtensionString.ToInteger(properties[startPosIdx]);	startPosIdx++;

                            if (properties[startPosIdx] == "true")
                                { this.version.Show = true; }	    startPosIdx++;

                            this.version.Left = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.version.Top = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.version.Width = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.version.Height = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.version.FontFace = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;
                            this.version.FontColor = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;
                            this.version.FontSize = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.version.TextAlign = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;
                            this.version.BackColor = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;

                            if (properties[startPosIdx] == "true")
                            { this.message.Show = true; } startPosIdx++;

                            this.message.Left = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.message.Top = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.message.Width = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.message.Height = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.message.FontFace = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;
                            this.message.FontColor = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;
                            this.message.FontSize = ExtensionString.ToInteger(properties[startPosIdx]); startPosIdx++;
                            this.message.TextAlign = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;
                            this.message.BackColor = ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;

							this.specialStyle   = ExtensionString.ToInteger(properties[startPosIdx]);	startPosIdx++;
							this.specialString  = ExtensionString.Validate(properties[startPosIdx]);	startPosIdx++;

							// The index advances whether or not the optional field exists, so a
							// 25-field description simply leaves strTransColor empty.
							if (properties.Length > startPosIdx) strTransColor =	ExtensionString.Validate(properties[startPosIdx]); startPosIdx++;
							
							if(this.version.FontFace == "")	this.version.FontFace = "";
							// Empty font colours fall back to Black and sizes below 1 fall back to
							// 9, so a later Font construction gets a valid size.
							if(this.version.FontColor == "")	this.version.FontColor = "Black";
							if(this.version.FontSize < 1)			this.version.FontSize = 9;
							if(this.message.FontColor == "")	this.message.FontColor = "Black";
							if(this.message.FontFace == "")		this.message.FontFace = "";
							if(this.message.FontSize < 1)			this.message.FontSize = 9;
						}

						//-투명색 255,,0,,255 형태로 저장되고 불러온다.
						if((strTransColor != "") && (strTransColor.IndexOf(",,") >= 0))
						{
							// Example: 255,,0,,255 becomes 255,0,255, splits into three parts and
							// is stored as the packed ARGB value of an opaque magenta; parse or
							// range errors are swallowed and keep the previous colour.
							strTransColor = strTransColor.Replace(",,", ",");
							string[] argbColors = ExtensionString.Split(strTransColor, ",");
							if(argbColors.Length >= 3)
							{
								try
								{
									this.transParentColor	= Color.FromArgb(Convert.ToInt32(argbColors[0]), Convert.ToInt32(argbColors[1]), Convert.ToInt32(argbColors[2])).ToArgb();
								}
								catch{}
							}
						}
					}
				}
			}

            // The description panel is built once and added to the control's children; outside
            // design mode it is not created.
            if (this.DesignMode && SkinDescPanel == null)
			{
				SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
				this.Controls.Add(SkinDescPanel);
			}

			//--기본적인 출력
			this.preventPaint = true;
			// preventPaint was raised just above, so the image and size changes in this block,
			// whose events call LoadControl(), end at once instead of nesting.
			if(c_preview)
			{
				talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);
				// The image is reopened only when the requested name differs from the last one
				// loaded and the file exists in the skin folder; otherwise the current background
				// stays.
				if((imageName != c_imageName) && (System.IO.File.Exists(skinTargetPath+imageName)))
				{
					this.BackgroundImage = null;
					this.BackgroundImage = Image.FromFile(skinTargetPath+imageName);
					c_imageName = imageName;
				}
				ReAlignControl();
			}
			else
			{
				// Without preview, the description panel is shown and both text labels are hidden.
				talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
				lblversion.Visible = false;															
				lblmessage.Visible = false;															
			}
			// Clearing the guard and setting isPainted mark the pass as complete; an early return
			// above leaves isPainted unchanged, so the next Paint can try again.
			this.preventPaint = false;
			isPainted = true;
		}

		/// <summary>
		/// Disposes the designer component container when disposing explicitly, then lets the panel
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblversion = new System.Windows.Forms.Label();
			this.lblmessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblversion
			// 
			this.lblversion.BackColor = System.Drawing.Color.Transparent;
			this.lblversion.Location = new System.Drawing.Point(17, 17);
			this.lblversion.Name = "lblversion";
			this.lblversion.Size = new System.Drawing.Size(80, 24);
			this.lblversion.TabIndex = 0;
			this.lblversion.Text = "Version";
			// 
			// lblmessage
			// 
			this.lblmessage.BackColor = System.Drawing.Color.Transparent;
			this.lblmessage.Location = new System.Drawing.Point(0, 96);
			this.lblmessage.Name = "lblmessage";
			this.lblmessage.Size = new System.Drawing.Size(80, 24);
			this.lblmessage.TabIndex = 1;
			this.lblmessage.Text = "Message";
			// 
			// SkinSplash
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblmessage);
			this.Controls.Add(this.lblversion);
			this.Size = new System.Drawing.Size(400, 128);
			this.Move += new System.EventHandler(this.Splash_Move);
			this.VisibleChanged += new System.EventHandler(this.Splash_VisibleChanged);
			this.Resize += new System.EventHandler(this.Splash_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Splash_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
