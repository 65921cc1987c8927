/*
 * Draws a resizable skinned frame from ten image pieces around a content area: four corners, four
 * edges, a close button and a resize grip. Image names, offsets and size values are properties,
 * and most setters call LoadControl, which acts only in design mode. The public LoadControl(bool)
 * can restore those properties from a per-form .ski XML file, load the images from the skin folder
 * for the current SkinID, and then hand layout to ReAlignControl. Resizing, whether by the grip,
 * by the four border splitters or by the host, ends in MakeResizeEvent. It packs the frame,
 * content and piece bounds into SkinBoxReSizedEventArgs and raises ReSized or BarResizeRequest.
 * The preventPaint flag stops the nested LoadControl calls that its own property, size and
 * position changes cause.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using sydetro.Type;
using sydetro.Events;

namespace sydetro.Win.Tool.Skin
{
	/// <summary>
	/// Holds the ten PictureBox pieces and four Splitters as child controls; ReAlignControl derives
	/// every piece position from this panel's Width and Height.
	/// </summary>
	public class SkinBox : sydetro.Win.Tool.UI.PanelD
	{
		/// <summary>
		/// Corner pieces take their size from their image, while ReAlignControl stretches TopCenter
		/// and BottomCenter in width and MiddleLeft and MiddleRight in height.
		/// </summary>
		public PictureBox TopLeft;
		public PictureBox TopCenter;
		public PictureBox TopRight;
		public PictureBox MiddleLeft;
		public PictureBox MiddleRight;
		public PictureBox BottomRight;
		public PictureBox BottomCenter;
		public PictureBox BottomLeft;
		/// <summary>
		/// Grip that resizes the box by a mouse drag; in preview it is shown only when
		/// ImageResizeBar is non-empty.
		/// </summary>
		public PictureBox ReSizeBar;
		/// <summary>
		/// Close button whose click raises CloseRequest; in preview it is shown only when
		/// ImageCloseBar is non-empty.
		/// </summary>
		public PictureBox CloseBar;
		/// <summary>
		/// Border splitters for top, bottom, left and right; visible only while UseBoxResizer is
		/// true, and placed and sized by Box_Resize.
		/// </summary>
		private sydetro.Win.Tool.UI.Splitter spt;
		private sydetro.Win.Tool.UI.Splitter spb;
		private sydetro.Win.Tool.UI.Splitter spl;
		private sydetro.Win.Tool.UI.Splitter spr;
		private System.ComponentModel.IContainer components = null;

		#region "Skin[Box] Properties"
		[Description("Preview of item."),
		Category("Item global setting")]
		public bool Preview
		{
			set
			{
				// Only a real change reloads; in LoadControl, true loads images and hides the
				// description panel, and false shows the panel instead.
				if (c_preview != value)
				{
					c_preview = value;
					LoadControl();
				}
			}
			get
			{
				return c_preview;
			}
		}
		private bool c_preview = false;


		[Description("Top Left ImageName"),
		Category("Skin item setting")]
		public string ImageTopLeft
		{
			set
			{
				// Clearing this piece's LoadCache entry makes the next LoadImage reload it even if
				// the name is unchanged; the key must equal the PictureBox Name, as in every image
				// setter below.
				imageTLeft = value;
				LoadCache.Set("TopLeft","");
				LoadControl();
			}
			get
			{
				return imageTLeft;
			}
		}
		private string imageTLeft = "";


		[Description("Top Center ImageName"),
		Category("Skin item setting")]
		public string ImageTopCenter
		{
			set
			{
				imageTCenter = value;
				LoadCache.Set("TopCenter","");
				LoadControl();
			}
			get
			{
				return imageTCenter;
			}
		}
		private string imageTCenter = "";


		[Description("Top Right ImageName"),
		Category("Skin item setting")]
		public string ImageTopRight
		{
			set
			{
				imageTRight = value;
				LoadCache.Set("TopRight","");
				LoadControl();
			}
			get
			{
				return imageTRight;
			}
		}
		private string imageTRight = "";


		[Description("Middle Left ImageName"),
		Category("Skin item setting")]
		public string ImageMiddleLeft
		{
			set
			{
				imageMLeft = value;
				LoadCache.Set("MiddleLeft","");
				LoadControl();
			}
			get
			{
				return imageMLeft;
			}
		}
		private string imageMLeft = "";


		[Description("Middle Right ImageName"),
		Category("Skin item setting")]
		public string ImageMiddleRight
		{
			set
			{
				imageMRight = value;
				LoadCache.Set("MiddleRight","");
				LoadControl();
			}
			get
			{
				return imageMRight;
			}
		}
		private string imageMRight = "";


		[Description("Bottom Left ImageName"),
		Category("Skin item setting")]
		public string ImageBottomLeft
		{
			set
			{
				imageBLeft = value;
				LoadCache.Set("BottomLeft","");
				LoadControl();
			}
			get
			{
				return imageBLeft;
			}
		}
		private string imageBLeft = "";


		[Description("Bottom Center ImageName"),
		Category("Skin item setting")]
		public string ImageBottomCenter
		{
			set
			{
				imageBCenter = value;
				LoadCache.Set("BottomCenter","");
				LoadControl();
			}
			get
			{
				return imageBCenter;
			}
		}
		private string imageBCenter = "";


		[Description("Bottom Right ImageName"),
		Category("Skin item setting")]
		public string ImageBottomRight
		{
			set
			{
				imageBRight = value;
				LoadCache.Set("BottomRight","");
				LoadControl();
			}
			get
			{
				return imageBRight;
			}
		}
		private string imageBRight = "";


		[Description("ResizeBar ImageName"),
		Category("Setting of skin moving bar")]
		public string ImageResizeBar
		{
			set
			{
				imageResizeBar = value;
				LoadCache.Set("ResizeBar","");
				LoadControl();
			}
			get
			{
				return imageResizeBar;
			}
		}
		private string imageResizeBar = "";


		[Description("ResizeBar Right Point"),
		Category("Setting of skin moving bar")]
		public int ResizeBarRightSpace
		{
			set
			{
				// Gap in pixels between the grip's right edge and the box's right edge; for
				// example, Width 552, a grip 24 wide and a space of 4 give Left 524.
				resizeBarRight = value;
				LoadControl();
			}
			get
			{
				return resizeBarRight;
			}
		}
		private int resizeBarRight = 0;


		[Description("ResizeBar Bottom Point"),
		Category("Setting of skin moving bar")]
		public int ResizeBarBottomSpace
		{
			set
			{
				// Gap in pixels between the grip's bottom edge and the box's bottom edge, used the
				// same way for Top.
				resizeBarBottom = value;
				LoadControl();
			}
			get
			{
				return resizeBarBottom;
			}
		}
		private int resizeBarBottom = 0;


		[Description("Operate size change bar in all areas of BOX."),
		Category("Setting of skin moving bar")]
		public bool UseBoxResizer
		{
			set
			{
				// The splitters are toggled directly, so this takes effect outside design mode
				// too; their positions are set only on the next Box_Resize.
				useBoxResizer = value;
				spt.Visible = value;
				spb.Visible = value;
				spl.Visible = value;
				spr.Visible = value;
				LoadControl();
			}
			get
			{
				return useBoxResizer;
			}
		}
		private bool useBoxResizer = false;


		[Description("Thickness in change part"),
		Category("Setting of skin moving bar")]
		public int ResizerBorderWidth
		{
			set
			{
				// Thickness in pixels of each border splitter, applied on the next Box_Resize
				// rather than at once.
				rbBarSize = value;
				LoadControl();
			}
			get
			{
				return rbBarSize;
			}
		}
		private int rbBarSize = 1;


		[Description("CloseBar ImageName"),
		Category("Setting of skin close button")]
		public string ImageCloseBar
		{
			set
			{
				imageCloseBar = value;
				LoadCache.Set("CloseBar","");
				LoadControl();
			}
			get
			{
				return imageCloseBar;
			}
		}
		private string imageCloseBar = "";


		[Description("CloseBar Right"),
		Category("Setting of skin close button")]
		public int CloseBarRightSpace
		{
			set
			{
				// For example, Width 552, a close button 24 wide and a space of 8 place it at Left
				// 520.
				closeBarRight = value;
				LoadControl();
			}
			get
			{
				return closeBarRight;
			}
		}
		private int closeBarRight = 0;


		[Description("CloseBar Top"),
		Category("Setting of skin close button")]
		public int CloseBarTopSpace
		{
			set
			{
				closeBarTop = value;
				LoadControl();
			}
			get
			{
				return closeBarTop;
			}
		}
		private int closeBarTop = 0;


		[Description("Whether to process the size automatically when receiving size change request. If it is False, only point changes and it is required to update the size from outside."),
		Category("Skin item setting")]
		public bool DoResize
		{
			set
			{
				// When false, a grip drag leaves the box size alone and raises BarResizeRequest
				// with the proposed size, so the host must apply it; changing this does not
				// reload.
				doResize = value;
			}
			get
			{
				return doResize;
			}
		}
		private bool doResize = true;


		[Description("Description"),
		Category("Skin item setting")]
		public string Desc
		{
			set
			{
				desc = value;
				LoadControl();
			}
			get
			{
				return desc;
			}
		}
		private string desc = "";


		[Description("Left(x axis)  axis."),
		Category("Skin item setting")]
		public string LeftPoint
		{
			set
			{
				// Kept as text; in preview LoadControl applies it only when it is numeric, so an
				// empty or non-numeric value leaves the position unchanged.
				left = value;
				LoadControl();
			}
			get
			{
				return left;
			}
		}
		private string left = "";


		[Description("Upper (y axis)  axis."),
		Category("Skin item setting")]
		public string TopPoint
		{
			set
			{
				top = value;
				LoadControl();
			}
			get
			{
				return top;
			}
		}
		private string top = "";


		[Description("Area Pixel value. Enter * for auto calculation."),
		Category("Skin item setting")]
		public string WidthPoint
		{
			set
			{
				// A value of "*" or any other non-numeric text leaves Width unchanged when
				// LoadControl applies size values.
				width = value;
				LoadControl();
			}
			get
			{
				return width;
			}
		}
		private string width = "";


		[Description("Height Pixel value. Enter * for auto calculation."),
		Category("Skin item setting")]
		public string HeightPoint
		{
			set
			{
				height = value;
				LoadControl();
			}
			get
			{
				return height;
			}
		}
		private string height = "";


		[Description("Read information saved in skifile and apply to screen."),
		Category("Skin item setting")]
		public bool ReLoad
		{
			set
			{
				// True forces LoadControl(true), which in design mode re-reads the .ski file and
				// reloads every image; false does nothing.
				if (value)
				{
					LoadControl(true);
					reloaded = false;
				}
			}
			get
			{
				return reloaded;
			}
		}
		#endregion

		#region private base data
		/// <summary>
		/// Skin folder last built by LoadImage from releasePath and SkinID.
		/// </summary>
		private string skinTargetPath = "";
		/// <summary>
		/// Set while LoadControl(bool) runs, so nested LoadControl calls from its own property,
		/// size or position changes return at once instead of recursing.
		/// </summary>
		private bool preventPaint = false;
		private bool reloaded = false;
		#endregion

		#region "Initialize[Box]"
		public SkinBox()
		{
			InitializeComponent();
		}
		#endregion

		#region "Events[Box]"
		[Description("Occurs when clicking Close button."),
		Category("VELRANIA application event")]
		public event EventHandler CloseRequest;
		[Description("Occurs when changing size."),
		Category("VELRANIA application event")]
		public event SkinBoxReSizedEventHandler ReSized;
		[Description("Occurs when changing size."),
		Category("VELRANIA application event")]
		public event SkinBoxReSizedEventHandler BarResizeRequest;
		[Description("Occurs when image is updated."),
		Category("VELRANIA application event")]
		public event EventHandler ImageChanged;
		[Description("Occurs when the part is clicked."),
		Category("VELRANIA application event")]
		public event SkinBoxClickEventHandler AreaClicked;

		/// <summary>
		/// Each raise helper does nothing without subscribers; ImageChanged and CloseRequest pass
		/// null as EventArgs, so handlers must not read it.
		/// </summary>
		public void OnAreaClicked(SkinBoxArea ClickArea, System.Windows.Forms.Control Control, ClickType ClickTp)
		{				
			if(AreaClicked!=null)
			{
				SkinBoxClickEventArgs e = new SkinBoxClickEventArgs(ClickArea, Control, ClickTp);
				AreaClicked(this, e);
			}
		}
		public void OnImageChanged()
		{				
			if(ImageChanged!=null)
			{
				ImageChanged(this, null);
			}
		}
		public void OnCloseRequest()
		{				
			if(CloseRequest!=null)
			{
				CloseRequest(this, null);
			}
		}
		public void OnReSized(SkinBoxReSizedEventArgs args)
		{				
			if(ReSized!=null)
			{
				ReSized(this, args);
			}
		}
		public void OnBarResizeRequest(SkinBoxReSizedEventArgs args)
		{				
			if(BarResizeRequest!=null)
			{
				BarResizeRequest(this, args);
			}
		}
		#endregion

		#region "Resize[Box]"
		/// <summary>
		/// Maps a PictureBox Name to the image name last loaded into it; an empty value means the
		/// piece must be loaded again.
		/// </summary>
		private System.Collections.Specialized.NameValueCollection LoadCache = new System.Collections.Specialized.NameValueCollection();
		/// <summary>
		/// Args of the most recent MakeResizeEvent, kept for callers that read them after the
		/// event.
		/// </summary>
		public SkinBoxReSizedEventArgs LastArgs = null;
		/// <summary>
		/// Grip drag state, set on MouseDown together with the press point in ReSizeBar
		/// coordinates.
		/// </summary>
		private bool skinSizeMode = false;
			private int skinSizeFromx = 0;
			private int skinSizeFromy = 0;
		/// <summary>
		/// Root folder that holds Images\Skin; while it is empty, loading and resize handling are
		/// skipped, and in design mode LoadControl(bool) fills it from devSetting.
		/// </summary>
		public string releasePath = "";
		/// <summary>
		/// The ten image names joined at the last preview load; a different join forces every piece
		/// to reload.
		/// </summary>
		private string last_imgMark = "";
		private Panel SkinDescPanel = null;
		/// <summary>
		/// Set once LoadControl(bool) gets past all its early returns to the end.
		/// </summary>
		public bool isPainted = false;

		/// <summary>
		/// Clears both image slots of a piece and marks it unloaded so the next LoadImage reloads
		/// it.
		/// </summary>
		private void UnLoadImage(PictureBox target)
		{
			target.Image = null;
			target.BackgroundImage = null;
			try
			{
				LoadCache.Set(target.Name, "");
			}
			catch{}
		}
		/// <summary>
		/// Foreground load, so the piece is sized to the image.
		/// </summary>
		private void LoadImage(bool refreshCache, PictureBox target, string imgName)
		{
			LoadImage(refreshCache, target, imgName, false,false);
		}
		/// <summary>
		/// Loads imgName from the skin folder into target and records it in LoadCache. It returns
		/// without touching the piece while releasePath or SkinID is empty. Without refreshCache, a
		/// piece whose cache entry is non-empty is kept as is.
		/// </summary>
		private void LoadImage(bool refreshCache, PictureBox target, string imgName, bool isBackGroundImage, bool MatchHeight)
		{
			try
			{
				if (target == null) return;
				if (releasePath == "") return;				
				if (talroRo.Product.appSetting.SkinID == "") return;
				skinTargetPath = releasePath.AddRight("\\")
					+ "Images\\Skin\\" + talroRo.Product.appSetting.SkinID + "\\";

				if (skinTargetPath == "") return;
				string oldImg = "";
				if (!refreshCache)
				{
					// If not refresh!, check the previously loaded image
					try
					{
						oldImg = LoadCache.Get(target.Name);					
					}
					catch{}
					if (oldImg.Validate() != "")
					{//Already loaded the image.
						return;
					}
				}

				//If the name of the image is not specified, there is nothing.
				if (imgName == "")
				{
					target.Image = null;
					target.BackgroundImage = null;
					LoadCache.Set(target.Name, "");
				}
				else
				{

					if (System.IO.File.Exists(skinTargetPath + imgName))
					{
						// Set before decoding, so an existing file counts as a change even if
						// reading it then throws.
						anyImageChanged = true;
						Image img = Image.FromFile(skinTargetPath + imgName);
						if (img != null)
						{//Display image
							// Edge pieces keep one dimension from the image: height for the top
							// and bottom edges, whose width ReAlignControl stretches, and width
							// for the side edges, whose height it stretches.
							if (isBackGroundImage)
							{
								target.Image = null;
								target.BackgroundImage = img;

								if (MatchHeight)
								{
									target.Height = img.Height;
								}
								else
								{
									target.Width = img.Width;
								}
							}
							else
							{
								// Corners and bars show the image at its own size.
								target.BackgroundImage = null;
								target.Image = img;
								target.Width = img.Width;
								target.Height = img.Height;
							}

							LoadCache.Set(target.Name, imgName);	

						}
					}
					else
					{//Clean, exclude
						// A missing file clears the piece and its cache entry, so a later call
						// with the same name tries again.
						target.Image = null;
						target.BackgroundImage = null;
						LoadCache.Set(target.Name, "");
					}
				}
			}
			catch(Exception e)
			{
				// Any failure, such as an unreadable image file, is shown in a message box rather
				// than thrown.
				Type.MessageBoxEx.Show(e.ToString(), "", "", "", "", "", "", "");
			}
		}
		private bool anyImageChanged = false;

		/// <summary>
		/// Lays out the frame from the current Width and Height and the pieces' present sizes, so
		/// images should be loaded first. For example, Width 552 with 24-pixel corners gives
		/// TopRight.Left 528 and TopCenter at Left 24 with Width 504. Height 368 gives MiddleLeft
		/// Top 24 and Height 320.
		/// </summary>
		public void ReAlignControl()
		{
			TopLeft.Left=0;
			TopLeft.Top=0;
			TopRight.Left=this.Width-TopRight.Width;
			TopRight.Top=0;
			TopCenter.Top=0;
			TopCenter.Left=TopLeft.Width;
			TopCenter.Width=this.Width - TopLeft.Width - TopRight.Width;
			
			BottomLeft.Left=0;
			BottomLeft.Top=this.Height - BottomLeft.Height;
			BottomRight.Left=this.Width - BottomRight.Width;
			BottomRight.Top=this.Height - BottomRight.Height;
			BottomCenter.Top=this.Height - BottomCenter.Height;
			BottomCenter.Left = BottomLeft.Width;
			BottomCenter.Width = this.Width - BottomLeft.Width - BottomRight.Width;

			MiddleLeft.Left=0;
			MiddleLeft.Top=TopLeft.Height;
			MiddleLeft.Height=this.Height - TopLeft.Height - BottomLeft.Height;
			MiddleRight.Left=this.Width - MiddleRight.Width;
			MiddleRight.Top=TopRight.Height;
			MiddleRight.Height=this.Height - TopRight.Height - BottomRight.Height;

			//CloseBar
			if (CloseBar.Visible)
			{
				CloseBar.Top=CloseBarTopSpace;
				CloseBar.Left=this.Width - CloseBar.Width - CloseBarRightSpace;					
			}
			//ReSizeBar
			if (ReSizeBar.Visible)
			{
				ReSizeBar.Top=this.Height - ReSizeBar.Height - resizeBarBottom;
				ReSizeBar.Left=this.Width - ReSizeBar.Width - ResizeBarRightSpace;	
			}
			
		}
		//Type = 1:ReSized, 2:BarResizeRequest
		public void MakeResizeEvent(int formx, int formy, int newWidth, int newHeight, int Type)
		{
			Rectangle FormBound = new Rectangle(0,0,newWidth,newHeight);
			Rectangle ContentsBound = new Rectangle(MiddleLeft.Width, MiddleLeft.Top, newWidth - MiddleLeft.Width - MiddleRight.Width, newHeight -TopCenter.Height - BottomCenter.Height);
			//1. Create event args
			SkinBoxReSizedEventArgs args = new SkinBoxReSizedEventArgs(DoResize, formx, formy, FormBound, ContentsBound);

			//2. Assign Areas.
			args.TopLeft = MakeRect(TopLeft);
			// Piece rectangles are the pieces' present bounds and are not recomputed for newWidth
			// and newHeight, so for a request not yet applied they describe the current layout.
			args.TopCenter = MakeRect(TopCenter);
			args.TopRight = MakeRect(TopRight);
			args.MiddleLeft = MakeRect(MiddleLeft);
			args.MiddleRight = MakeRect(MiddleRight);
			args.BottomRight = MakeRect(BottomRight);
			args.BottomCenter = MakeRect(BottomCenter);
			args.BottomLeft = MakeRect(BottomLeft);
			args.ReSizeBar = MakeRect(ReSizeBar);
			LastArgs = args;

			
			//3. Call events.
			if (Type == 1)
			{
				OnReSized(args);
			}
			else
			{
				OnBarResizeRequest(args);
			}
		}
		private Rectangle MakeRect(PictureBox px)
		{
			// A missing piece yields an empty rectangle instead of throwing.
			Rectangle r = new Rectangle(0,0,0,0);
			if (px == null) return r;

			r = new Rectangle(px.Left,px.Top,px.Width,px.Height);
			return r;
		}


		/// <summary>
		/// Raises ReSized for the current size without realigning or reloading.
		/// </summary>
		public void DoEventResize()
		{
			MakeResizeEvent(0,0,this.Width,this.Height,1);
		}
		/// <summary>
		/// Runs on every size change, including those LoadControl makes itself. In that case the
		/// LoadControl call returns at once through preventPaint, but realignment and the ReSized
		/// event still happen.
		/// </summary>
		private void Box_Resize(object sender, System.EventArgs e)
		{
			if (releasePath == "") return; //Beign a designer, no loadbi.

			LoadControl();
			ReAlignControl();
			MakeResizeEvent(0,0,this.Width,this.Height, 1);

			// Lays the splitters along the four edges with thickness rbBarSize; for example, Width
			// 552 and thickness 1 put spr at Left 551.
			if (useBoxResizer)
			{
				spt.Left = 0;
				spt.Width = this.Width;
				spt.Top = 0;
				spt.Height = rbBarSize;

				spb.Left = 0;
				spb.Width = this.Width;
				spb.Height = rbBarSize;
				spb.Top = this.Height - spb.Height;

				spl.Left = 0;
				spl.Top = 0;
				spl.Width = rbBarSize;
				spl.Height = this.Height;

				spr.Top = 0;
				spr.Width = rbBarSize;
				spr.Left = this.Width - spr.Width;
				spr.Height = this.Height;
			}
		}
		/// <summary>
		/// Move and visibility changes matter only in design mode, where LoadControl reloads;
		/// elsewhere the call returns.
		/// </summary>
		private void Box_Move(object sender, System.EventArgs e)
		{
			LoadControl();				
		}
		private void Box_VisibleChanged(object sender, System.EventArgs e)
		{
			LoadControl();
		}
		//Flag and watch if it's been Painted once.
		private void Box_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (isPainted) return;
		}
		#endregion

		#region "Event[Box]"
		private void CloseBar_Click(object sender, System.EventArgs e)
		{
			// The button only requests closing, and what happens next is up to the CloseRequest
			// handler.
			OnCloseRequest();
		}

		/// <summary>
		/// Resizes by the distance between press and release in grip coordinates; the grip does not
		/// move during the drag, so this equals mouse travel. For example, a press at (10,10) and a
		/// release at (40,25) give deltas 30 and 15, taking Width from 552 to 582 and Height from
		/// 368 to 383.
		/// </summary>
		private void ReSizeBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (releasePath == "") return; //Beign a designer, no loadbi.
			if (skinSizeMode)
			{
				if ((e.X != skinSizeFromx)||(e.Y != skinSizeFromy))
				{
					int deltax = e.X - skinSizeFromx;
					int deltay = e.Y - skinSizeFromy;

					int newWidth = this.Width + deltax;
					int newHeight = this.Height + deltay;

					// Setting Width and Height fires Resize, so Box_Resize realigns and raises
					// ReSized; otherwise the host gets the delta and the proposed size through
					// BarResizeRequest.
					if (doResize)
					{
						this.Width = newWidth;
						this.Height = newHeight;	
					}
					else
					{
						MakeResizeEvent(deltax, deltay, newWidth, newHeight,2);
					}
				}
			}
		}

		private void ReSizeBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			skinSizeMode = true;
			skinSizeFromx = e.X;
			skinSizeFromy = e.Y;
		}

		private void ReSizeBar_Click(object sender, System.EventArgs e)
		{
			
		}

		private void TopLeft_DoubleClick(object sender, System.EventArgs e)
		{
			// Area clicks go out as AreaClicked; TopLeft and TopRight handle single and double
			// clicks, TopCenter only double and BottomCenter only single.
			OnAreaClicked(SkinBoxArea.TopLeft, TopLeft, ClickType.DblClick);
		}

		private void TopCenter_DoubleClick(object sender, System.EventArgs e)
		{
			OnAreaClicked(SkinBoxArea.TopCenter, TopCenter, ClickType.DblClick);
		}

		private void TopRight_DoubleClick(object sender, System.EventArgs e)
		{
			OnAreaClicked(SkinBoxArea.TopRight, TopRight, ClickType.DblClick);
		}

		private void TopLeft_Click(object sender, System.EventArgs e)
		{
			OnAreaClicked(SkinBoxArea.TopLeft, TopLeft, ClickType.SingleClick);
		}

		private void BottomCenter_Click(object sender, System.EventArgs e)
		{
			// This handler is wired to BottomCenter and reports BottomCenter as the area.
			OnAreaClicked(SkinBoxArea.BottomCenter, BottomCenter, ClickType.SingleClick);
		}

		private void TopRight_Click(object sender, System.EventArgs e)
		{
			OnAreaClicked(SkinBoxArea.TopRight, TopRight, ClickType.SingleClick);
		}
		#endregion

		#region "Load Control[Box]"
		private void LoadControl()
		{
			// Entry point for property setters and for the Move and VisibleChanged handlers; it
			// acts only in design mode, so at runtime loading needs an explicit LoadControl(bool)
			// call.
			if (!(DesignMode)) return;
			//If reloadNow, be reloaded from file.
			LoadControl(false);
		}
		private Form frmParent = null;
		/// <summary>
		/// Reloads the skin: it may restore properties from the .ski file, and in preview it loads
		/// images, applies numeric size and position values and realigns. It returns early while
		/// preventPaint is set, when no release path is known, or when the box is not on a named
		/// form.
		/// </summary>
		public void LoadControl(bool refreshFileNow)
		{			
			if (preventPaint) return;
			if (releasePath == "" && DesignMode) releasePath = talroRo.Product.devSetting.ReleasePath.Validate();
			if (releasePath == "") return; //Beign a designer, no loadbi.

			string skinPath = releasePath.AddRight("\\")
				+ "Images\\Skin\\" + talroRo.Product.appSetting.SkinID + "\\";

			if (skinPath == "") return;
			
			// The parent form is looked up once and reused; if FindForm gives null, formName stays
			// empty, nothing loads and the next call looks again.
			if (frmParent == null) frmParent = this.FindForm();

			string formName = "";
			try{formName = frmParent.Name;}catch{}
			if (formName == "") return;

			//Try to read if existed skin file.
			if (DesignMode & refreshFileNow)
			{
				// One file per form and box; for example, form MainForm with box Box reads
				// MainForm__Box.ski in the skin folder.
				string SkifileName = skinPath + formName + "__" + this.Name + ".ski";
				if (System.IO.File.Exists(SkifileName))
				{
					System.Xml.Serialization.XmlSerializer mySerializer = 
						new System.Xml.Serialization.XmlSerializer(typeof(SkinItemInfo));				
					System.IO.Stream readStream = new System.IO.FileStream(SkifileName, System.IO.FileMode.Open,
						System.IO.FileAccess.Read, System.IO.FileShare.Read);
					SkinItemInfo sipx = (SkinItemInfo)mySerializer.Deserialize(readStream);
					readStream.Close();
					// Blocks the LoadControl call each setter below makes, so the properties are
					// restored without a reload after each one.
					preventPaint = true;
				
					//Restore properties.
					string[] arr = sipx.imageName.Split("||");
					if (arr.Length >= 1) ImageTopLeft	= arr[0];
					if (arr.Length >= 2) ImageTopCenter	= arr[1];
					if (arr.Length >= 3) ImageTopRight	= arr[2];
					if (arr.Length >= 4) ImageMiddleLeft	= arr[3];
					if (arr.Length >= 5) ImageMiddleRight	= arr[4];
					if (arr.Length >= 6) ImageBottomLeft	= arr[5];
					if (arr.Length >= 7) ImageBottomCenter	= arr[6];
					if (arr.Length >= 8) ImageBottomRight	= arr[7];
					if (arr.Length >= 9) ImageResizeBar	= arr[8];
					if (arr.Length >= 10) ResizeBarRightSpace		= arr[9].ToInteger();
					if (arr.Length >= 11) ResizeBarBottomSpace	= arr[10].ToInteger();
					if (arr.Length >= 12) ImageCloseBar	= arr[11];
					if (arr.Length >= 13) CloseBarRightSpace	= arr[12].ToInteger();					
					if (arr.Length >= 14) CloseBarTopSpace	= arr[13].ToInteger();
					if (arr.Length >= 15)
					{
						// Only "1" or "0" changes doResize; any other text keeps the current
						// value.
						if (arr[14] == "1")
						{
							doResize = true;
						}
						else if (arr[14]== "0")
						{
							doResize = false;
						}
					}
				
					LeftPoint	= sipx.left;					
					TopPoint		= sipx.top;					
					WidthPoint	= sipx.width;				
					HeightPoint	= sipx.height;
					Desc = sipx.desc;

					preventPaint = false;
				}
			}

			//Add information panel if it's in Design mode.
			if (DesignMode & (SkinDescPanel == null))
			{
				// The description panel is made once and set to child index 0 so it is drawn above
				// the pieces.
				SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
				this.Controls.Add(SkinDescPanel);
				this.Controls.SetChildIndex(SkinDescPanel, 0);
			}
			// Held to the end because the Width, Height, Top and Left changes below fire Resize
			// and Move, whose handlers call LoadControl.
			preventPaint = true;
			

			//Skin preview mode.
			if (c_preview)
			{
				talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);

				anyImageChanged = false;
				bool refreshCache=false;
				// Any change in the joined names reloads every piece, even those whose cache entry
				// is set.
				if (last_imgMark != this.ImageTopLeft+this.ImageTopCenter+this.ImageTopRight+this.ImageMiddleLeft
					+ this.ImageMiddleRight+this.ImageBottomLeft+this.ImageBottomCenter+this.ImageBottomRight
					+ this.ImageCloseBar+this.ImageResizeBar)
				{
					refreshCache = true;
					last_imgMark = this.ImageTopLeft+this.ImageTopCenter+this.ImageTopRight+this.ImageMiddleLeft
							+ this.ImageMiddleRight+this.ImageBottomLeft+this.ImageBottomCenter+this.ImageBottomRight
							+ this.ImageCloseBar+this.ImageResizeBar;
				}
				if (refreshFileNow) refreshCache = true;

				// Corners and bars take their image size, while the four edge pieces keep one
				// image dimension and are stretched by ReAlignControl.
				LoadImage(refreshCache, this.TopLeft, this.ImageTopLeft);
				LoadImage(refreshCache, this.TopCenter, this.ImageTopCenter, true, true);
				LoadImage(refreshCache, this.TopRight, this.ImageTopRight);
				LoadImage(refreshCache, this.MiddleLeft, this.ImageMiddleLeft, true, false);
				LoadImage(refreshCache, this.MiddleRight, this.ImageMiddleRight, true, false);
				LoadImage(refreshCache, this.BottomLeft, this.ImageBottomLeft);
				LoadImage(refreshCache, this.BottomCenter, this.ImageBottomCenter, true, true);
				LoadImage(refreshCache, this.BottomRight, this.ImageBottomRight);
				LoadImage(refreshCache, this.CloseBar, this.ImageCloseBar);
				LoadImage(refreshCache, this.ReSizeBar, this.ImageResizeBar);

				if (imageCloseBar != "")
				{
					CloseBar.Visible = true;

					CloseBar.Left = this.Width - CloseBar.Width - CloseBarRightSpace;
					CloseBar.Top = CloseBarTopSpace;	
				}
				else
				{
					CloseBar.Visible = false;
				}
				if (imageResizeBar != "")
				{
					ReSizeBar.Visible = true;
				}
				else
				{
					ReSizeBar.Visible = false;
				}		

				// Only numeric values apply, so "*" or an empty string keeps the present size or
				// position.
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
				// Alignment runs after sizing so the pieces fit the final Width and Height.
				ReAlignControl();
				if (anyImageChanged)
				{
					this.OnImageChanged();
				}
				// ReSized is raised here only after a reload; size changes above have already
				// raised it through Box_Resize.
				if (refreshCache)
				{
					MakeResizeEvent(0,0,this.Width,this.Height,1);
				}
			}
				//Is not skin preview mode.
			else
			{
				talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
			}
			preventPaint = false;

			isPainted = true;
		}

		private void Box_Load(object sender, System.EventArgs e)
		{
			
		}
		#endregion

		private void spr_WidthChanged(object sender, sydetro.Events.SplitterEventArgs e)
		{
			// With UseBoxResizer on, a splitter move goes out as BarResizeRequest with MovedPoint
			// in the x slot for the side splitters and the y slot for top and bottom, while the
			// size passed is the current one.
			if (useBoxResizer) MakeResizeEvent(e.MovedPoint, 0, this.Width, this.Height, 2);
		}

		private void spl_WidthChanged(object sender, sydetro.Events.SplitterEventArgs e)
		{
			if (useBoxResizer) MakeResizeEvent(e.MovedPoint, 0, this.Width, this.Height, 2);
		}

		private void spb_HeightChanged(object sender, sydetro.Events.SplitterEventArgs e)
		{
			if (useBoxResizer) MakeResizeEvent(0, e.MovedPoint, this.Width, this.Height, 2);
		}

		private void spt_HeightChanged(object sender, sydetro.Events.SplitterEventArgs e)
		{
			if (useBoxResizer) MakeResizeEvent(0, e.MovedPoint, this.Width, this.Height, 2);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container if there is one, then the base panel, which disposes
			// the child pieces.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Creates the pieces and splitters and wires their handlers; the positions set here are
		/// overwritten by ReAlignControl and Box_Resize. Controls added first sit on top of the
		/// z-order, so the splitters and then the close and resize bars lie above the frame pieces.
		/// ReSizeBar, CloseBar and the splitters start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.TopLeft = new System.Windows.Forms.PictureBox();
			this.TopCenter = new System.Windows.Forms.PictureBox();
			this.TopRight = new System.Windows.Forms.PictureBox();
			this.MiddleLeft = new System.Windows.Forms.PictureBox();
			this.MiddleRight = new System.Windows.Forms.PictureBox();
			this.BottomRight = new System.Windows.Forms.PictureBox();
			this.BottomCenter = new System.Windows.Forms.PictureBox();
			this.BottomLeft = new System.Windows.Forms.PictureBox();
			this.ReSizeBar = new System.Windows.Forms.PictureBox();
			this.CloseBar = new System.Windows.Forms.PictureBox();
			this.spt = new sydetro.Win.Tool.UI.Splitter();
			this.spb = new sydetro.Win.Tool.UI.Splitter();
			this.spl = new sydetro.Win.Tool.UI.Splitter();
			this.spr = new sydetro.Win.Tool.UI.Splitter();
			this.SuspendLayout();
			// 
			// TopLeft
			// 
			this.TopLeft.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TopLeft.Location = new System.Drawing.Point(8, 0);
			this.TopLeft.Name = "TopLeft";
			this.TopLeft.Size = new System.Drawing.Size(24, 24);
			this.TopLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.TopLeft.TabIndex = 0;
			this.TopLeft.TabStop = false;
			this.TopLeft.Click += new System.EventHandler(this.TopLeft_Click);
			this.TopLeft.DoubleClick += new System.EventHandler(this.TopLeft_DoubleClick);
			// 
			// TopCenter
			// 
			this.TopCenter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TopCenter.Location = new System.Drawing.Point(103, 0);
			this.TopCenter.Name = "TopCenter";
			this.TopCenter.Size = new System.Drawing.Size(368, 24);
			this.TopCenter.TabIndex = 1;
			this.TopCenter.TabStop = false;
			this.TopCenter.DoubleClick += new System.EventHandler(this.TopCenter_DoubleClick);
			// 
			// TopRight
			// 
			this.TopRight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TopRight.Location = new System.Drawing.Point(215, 0);
			this.TopRight.Name = "TopRight";
			this.TopRight.Size = new System.Drawing.Size(24, 24);
			this.TopRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.TopRight.TabIndex = 3;
			this.TopRight.TabStop = false;
			this.TopRight.Click += new System.EventHandler(this.TopRight_Click);
			this.TopRight.DoubleClick += new System.EventHandler(this.TopRight_DoubleClick);
			// 
			// MiddleLeft
			// 
			this.MiddleLeft.Location = new System.Drawing.Point(318, 0);
			this.MiddleLeft.Name = "MiddleLeft";
			this.MiddleLeft.Size = new System.Drawing.Size(24, 304);
			this.MiddleLeft.TabIndex = 4;
			this.MiddleLeft.TabStop = false;
			// 
			// MiddleRight
			// 
			this.MiddleRight.Location = new System.Drawing.Point(614, 0);
			this.MiddleRight.Name = "MiddleRight";
			this.MiddleRight.Size = new System.Drawing.Size(24, 304);
			this.MiddleRight.TabIndex = 5;
			this.MiddleRight.TabStop = false;
			// 
			// BottomRight
			// 
			this.BottomRight.Location = new System.Drawing.Point(733, 0);
			this.BottomRight.Name = "BottomRight";
			this.BottomRight.Size = new System.Drawing.Size(24, 24);
			this.BottomRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.BottomRight.TabIndex = 8;
			this.BottomRight.TabStop = false;
			// 
			// BottomCenter
			// 
			this.BottomCenter.Location = new System.Drawing.Point(17, 37);
			this.BottomCenter.Name = "BottomCenter";
			this.BottomCenter.Size = new System.Drawing.Size(376, 24);
			this.BottomCenter.TabIndex = 7;
			this.BottomCenter.TabStop = false;
			this.BottomCenter.Click += new System.EventHandler(this.BottomCenter_Click);
			// 
			// BottomLeft
			// 
			this.BottomLeft.Location = new System.Drawing.Point(148, 37);
			this.BottomLeft.Name = "BottomLeft";
			this.BottomLeft.Size = new System.Drawing.Size(24, 24);
			this.BottomLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.BottomLeft.TabIndex = 6;
			this.BottomLeft.TabStop = false;
			// 
			// ReSizeBar
			// 
			this.ReSizeBar.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
			this.ReSizeBar.Location = new System.Drawing.Point(523, 328);
			this.ReSizeBar.Name = "ReSizeBar";
			this.ReSizeBar.Size = new System.Drawing.Size(24, 24);
			this.ReSizeBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ReSizeBar.TabIndex = 9;
			this.ReSizeBar.TabStop = false;
			this.ReSizeBar.Visible = false;
			this.ReSizeBar.Click += new System.EventHandler(this.ReSizeBar_Click);
			this.ReSizeBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ReSizeBar_MouseUp);
			this.ReSizeBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReSizeBar_MouseDown);
			// 
			// CloseBar
			// 
			this.CloseBar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CloseBar.Location = new System.Drawing.Point(400, 0);
			this.CloseBar.Name = "CloseBar";
			this.CloseBar.Size = new System.Drawing.Size(24, 24);
			this.CloseBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.CloseBar.TabIndex = 10;
			this.CloseBar.TabStop = false;
			this.CloseBar.Visible = false;
			this.CloseBar.Click += new System.EventHandler(this.CloseBar_Click);
			// 
			// spt
			// 
			this.spt.ActionDirection = sydetro.Type.SplitterActionDirection.Vertical;
			this.spt.AddDirection = sydetro.Type.SplitterAddDirection.Top;
			this.spt.BackColor = System.Drawing.Color.Black;
			this.spt.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.spt.Location = new System.Drawing.Point(88, 232);
			this.spt.Name = "spt";
			this.spt.Size = new System.Drawing.Size(200, 1);
			this.spt.TabIndex = 11;
			this.spt.Visible = false;
			this.spt.HeightChanged += new sydetro.Events.SplitterEventHandler(this.spt_HeightChanged);
			// 
			// spb
			// 
			this.spb.ActionDirection = sydetro.Type.SplitterActionDirection.Vertical;
			this.spb.AddDirection = sydetro.Type.SplitterAddDirection.Bottom;
			this.spb.BackColor = System.Drawing.Color.Black;
			this.spb.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.spb.Location = new System.Drawing.Point(80, 176);
			this.spb.Name = "spb";
			this.spb.Size = new System.Drawing.Size(200, 1);
			this.spb.TabIndex = 12;
			this.spb.Visible = false;
			this.spb.HeightChanged += new sydetro.Events.SplitterEventHandler(this.spb_HeightChanged);
			// 
			// spl
			// 
			this.spl.ActionDirection = sydetro.Type.SplitterActionDirection.Horizontal;
			this.spl.AddDirection = sydetro.Type.SplitterAddDirection.Left;
			this.spl.BackColor = System.Drawing.Color.Black;
			this.spl.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.spl.Location = new System.Drawing.Point(88, 176);
			this.spl.Name = "spl";
			this.spl.Size = new System.Drawing.Size(1, 50);
			this.spl.TabIndex = 13;
			this.spl.Visible = false;
			this.spl.WidthChanged += new sydetro.Events.SplitterEventHandler(this.spl_WidthChanged);
			// 
			// spr
			// 
			this.spr.ActionDirection = sydetro.Type.SplitterActionDirection.Horizontal;
			this.spr.AddDirection = sydetro.Type.SplitterAddDirection.Right;
			this.spr.BackColor = System.Drawing.Color.Black;
			this.spr.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.spr.Location = new System.Drawing.Point(288, 176);
			this.spr.Name = "spr";
			this.spr.Size = new System.Drawing.Size(1, 50);
			this.spr.TabIndex = 14;
			this.spr.Visible = false;
			this.spr.WidthChanged += new sydetro.Events.SplitterEventHandler(this.spr_WidthChanged);
			// 
			// Box
			// 
			this.Controls.Add(this.spt);
			this.Controls.Add(this.spb);
			this.Controls.Add(this.spl);
			this.Controls.Add(this.spr);
			this.Controls.Add(this.CloseBar);
			this.Controls.Add(this.ReSizeBar);
			this.Controls.Add(this.BottomCenter);
			this.Controls.Add(this.BottomRight);
			this.Controls.Add(this.BottomLeft);
			this.Controls.Add(this.MiddleRight);
			this.Controls.Add(this.MiddleLeft);
			this.Controls.Add(this.TopRight);
			this.Controls.Add(this.TopCenter);
			this.Controls.Add(this.TopLeft);
			this.Name = "Box";
			this.Size = new System.Drawing.Size(552, 368);
			this.Move += new System.EventHandler(this.Box_Move);
			this.VisibleChanged += new System.EventHandler(this.Box_VisibleChanged);
			this.Resize += new System.EventHandler(this.Box_Resize);
			this.Load += new System.EventHandler(this.Box_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Box_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
