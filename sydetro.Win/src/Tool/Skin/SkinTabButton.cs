/*
 * Draws a strip of clickable skin images as tabs, loaded from a per-skin image folder under the
 * release path, and tracks which tab is selected, disabled or hidden. LoadControl(bool) builds one
 * PictureBox per tab whose normal image file exists, and stores a SkinTabInfo for each in allTabs
 * and in the box's Tag. ReAlignControl then lays the boxes out from the status codes in CtlFlag.
 * Tab_MouseClick updates those codes and raises TabChanged. The preventPaint flag stops the Resize
 * and Move handlers from re-entering layout while this code itself changes the control's size or
 * position.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Specialized;
using System.Collections;

using sydetro.Type;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Tool.Skin
{
	/// <summary>
	/// Skin based tab button strip.
	/// </summary>
	public class SkinTabButton : PanelD
	{
		#region define control variables
		/// <summary>
		/// Parent form, looked up once by LoadControl; its Name is part of the .ski file name, and
		/// nothing is built while it is empty.
		/// </summary>
		private System.Windows.Forms.Form frmParent = null;
		/// <summary>
		/// Set after the first successful load, so later Paint events no longer call LoadControl.
		/// </summary>
		private bool isPainted = false;
		/// <summary>
		/// Root folder for skin images; LoadControl does nothing while it is empty, and in design
		/// mode it fills it from the development settings.
		/// </summary>
		public string releasePath = "";

		#endregion

		#region define variables
		private System.Windows.Forms.Panel SkinDescPanel = null;
		/// <summary>
		/// When true, LoadControl builds real tab images; when false, it shows the description
		/// panel instead.
		/// </summary>
		private bool c_preview = false;
		private bool c_runMode = false;
		private SkinImageWork work = SkinImageWork.None;
		private SkinTabDirection direction;
		private int space = 0;
		private string imageName = "";
		private string imageExt = "";
		private int imageCount = 10;
		private string desc = "";
		/// <summary>
		/// Position and size are kept as text; ReAlignControl applies only the values that are
		/// numbers, so text such as "*" leaves the current value alone.
		/// </summary>
		private string left = "";
		private string top = "";
		private string width = "";
		private string height = "";

		/// <summary>
		/// Folder that GetImage reads from, rebuilt on each LoadControl(bool) call.
		/// </summary>
		private string skinTargetPath = ""; 
		/// <summary>
		/// Guard set around layout changes; while true, Resize, Move, ReAlignControl and
		/// LoadControl(bool) return at once.
		/// </summary>
		private bool preventPaint = false;
		private bool reloaded = false;

		/// <summary>
		/// Tab count and direction from the last rebuild; the tabs are recreated only when one of
		/// them changes or a file refresh is asked for.
		/// </summary>
		private int lastTabCount = 0;
		private SkinTabDirection lastdirection;
		/// <summary>
		/// Zero-based index of the last clicked tab, -1 before any click.
		/// </summary>
		private int LastSelectedTab = -1;

		#region Array collection
		/// <summary>
		/// Status per tab, keyed by the zero-based index as text: "0" normal, "1" selected, "2"
		/// disabled, "3" hidden; a missing key reads as 0 through ToInteger.
		/// </summary>
		private NameValueCollection CtlFlag = new NameValueCollection();
		/// <summary>
		/// Zero-based tab index mapped to its SkinTabInfo; indexes whose normal image was missing
		/// have no entry.
		/// </summary>
		public Hashtable allTabs = new Hashtable();
		/// <summary>
		/// Loaded images keyed by file name only, so an image stays cached under that name even if
		/// skinTargetPath changes.
		/// </summary>
		private Hashtable imageHash = new Hashtable();
		#endregion

		#endregion

		public SkinTabButton()
		{
			InitializeComponent();
		}

		#region " User defined events: TabCheckChanged "
		[Description("Occurs when tab changes.")]
		[Category("IASM application event")]
		public event sydetro.Events.SkinTabChangedEventHandler TabChanged;

		/// <summary>
		/// Passes this control as the sender to every TabChanged handler.
		/// </summary>
		public void OnTabChanged(sydetro.Events.SkinTabChangedEventArgs args)
		{
			if (TabChanged != null)
			{    TabChanged((object)this, args);
			}
		}
		#endregion

		#region " Attribute properties: Preview, DirectionTab,Left,Top "
		[Description("Preview of item.")]
		[Category("Item global setting")]
		public Boolean Preview
		{
			get { return c_preview; }
			set
			{
				if (c_preview!=value)
				{
					c_preview = value;
					this.LoadControl();
				}
			}
		}

		[Browsable(false)]
		public Boolean RunMode
		{   get { return c_runMode; }
			// Turning run mode on also forces preview on, without calling LoadControl; turning it
			// off leaves preview as it is.
			set 
			{   c_runMode=value; 
				if (c_runMode) c_preview = c_runMode; 
			}
		}

		[Description("Implementation direction of Skin Tab.")]
		[Category("Skin item setting")]
		public SkinTabDirection TabDirection
		{
			// Converts the enum's text to a number; a named value gives non-numeric text, the
			// conversion throws, and direction stays unchanged. Zero or negative values then
			// become horizental.
			get 
			{
				try
				{
					int i = Convert.ToInt16(direction.ToString());
					direction = (SkinTabDirection)i;
				}
				catch
				{
				}
				if (direction <= 0) direction = SkinTabDirection.horizental;
				return direction; 
			}
			// Negative values are ignored.
			set 
			{
				if (value >= 0)
				{
					direction = value;
					this.LoadControl();
				}
			}
		}

		[Description("Space between tabs")]
		[Category("Skin item setting")]
		public int Space
		{
			get { return space; }
			set 
			{
				space = value; 
				LoadControl();
			}
		}

		[Description("Front name of image.")]
		[Category("Skin item setting")]
		public string ImageName
		{   get { return imageName; }
			set 
			{
					imageName = value; 
					this.LoadControl();
			}
		}

		[Description("Extension. Enter after excluding.")]
		[Category("Skin item setting")]
		public string ImageExt
		{ 
			get { return imageExt; }
			set 
			{
				imageExt = value; 
				LoadControl();
			}
		}

		[Description("Number of image.")]
		[Category("Skin item setting")]
		public int ImageCount
		{ 
			get { return imageCount; }
			set 
			{
				imageCount = value; 
				this.LoadControl();
			}
		}
	
		[Description("Description")]
		[Category("Skin item setting")]
		public string Desc
		{ 
			get { return desc; }
			set 
			{
				desc = value;
				this.LoadControl();
			}
		}
		
		[Description("Left(x axis)  axis.")]
		[Category("Skin item setting")]
		public string LeftPoint
		{ 
			get { return left; }
			set
			{
				left = value;
				this.LoadControl();
			}
		}
		
		[Description("Upper (y axis)  axis.")]
		[Category("Skin item setting")]
		public string TopPoint
		{ 
			get { return top; }
			set
			{
				top = value;
				LoadControl();
			}
		}
		
		[Description("Area Pixel value. Enter * for auto calculation.")]
		[Category("Skin item setting")]
		public string WidthPoint
		{
			get { return width; }
			set
			{   
				width = value;
				this.LoadControl();
			}
		}
		
		[Description("Height Pixel value. Enter * for auto calculation.")]
		[Category("Skin item setting")]
		public string HeightPoint
		{
			get { return height; }
			set
			{
				height = value;
				this.LoadControl();
			}
		}

		[Description("Designate additional operation mode.")]
		[Category("Skin item setting")]
		public SkinImageWork Work
		{ 
			
			// The enum's text is parsed as a number; when it is not numeric, the catch resets work
			// to None.
			get
			{ 
				try
				{
					int i = Convert.ToInt16(work.ToString());
					work = (SkinImageWork)i;
				}
				catch
				{
					work = SkinImageWork.None;	
				}
				return work; 
			}
			set 
			{
				if (value >= 0)
				{
					work = value;
					this.LoadControl();
				}
			}
		}

		[Description("Read information saved in skifile and apply to screen.")]
		[Category("Skin item setting")]
		public bool ReLoad
		{
			get { return reloaded; }
			// Setting true rereads the .ski file and rebuilds the tabs; reloaded is only ever
			// assigned false, so the getter returns false.
			set
			{
				if (value)
				{
					LoadControl(true);
					reloaded = false;
				}
			}
		}

		[Browsable(false)]
		public int TabCount{
			// Tab count is simply ImageCount; a tab is built for index x only if ImageName + (x+1)
			// + "." + ImageExt exists.
			get
			{
				return this.ImageCount;
			}
		}

		#endregion

		#region " Draw control AND redesign control when user resizes "
		private void SkinTabButton_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Resize and Move both refresh the skin and reposition the tabs; preventPaint stops the
		/// size and position changes made by ReAlignControl from looping back here.
		/// </summary>
		private void SkinTabButton_Resize(object sender, System.EventArgs e)
		{
			if (preventPaint) return;
			this.LoadControl();
			this.ReAlignControl();
		}

		private void SkinTabButton_Move(object sender, System.EventArgs e)
		{
			if (preventPaint) return;
			this.LoadControl();
			this.ReAlignControl();
		}

		private void SkinTabButton_Paint(object sender, PaintEventArgs e)
		{
			if (isPainted) return;
			LoadControl();			
		}

		#endregion
		
		#region " C,Set property currently-selected tab "

		public int SelectedTab
		{
			// Returns the one-based number of the first key from "0" to Count-1 whose flag is "1",
			// or 0 if none is selected; for example, flags {"0":"0","1":"1"} give 2.
			get
			{
				int result = 0;
				for (int i=0; i<CtlFlag.Count; i++)
				{   
					if (CtlFlag[i.ToString()]=="1")
					{
						result=i+1;
						break;
					}
				}
				return result;
			}
			set
			{
				// Takes a one-based tab number and does nothing if that tab was never built. It
				// clicks the tab to update the images and raise TabChanged, then sets the flags.
				// The old selection is cleared before the new one is set, so the final flag for ti
				// is "1" even when it equals LastSelectedTab.
				int ti=value-1;
				if (allTabs.ContainsKey(ti))
				{
					try
					{   SkinTabInfo tab=(SkinTabInfo)allTabs[ti];
						if (tab.targetControl!=null) this.Tab_MouseClick(tab.targetControl, null);
					}
					catch{}

					//controlFlag의 이전에 선택되어 있던 것을 normal로 바꿈.
					if (LastSelectedTab>=0) CtlFlag.Set(LastSelectedTab.ToString(),"0");
					CtlFlag.Set(ti.ToString(),"1");
				}
			}
		}

		/// <summary>
		/// TabNo is one-based. Hiding stores "3". Showing restores "1" for the last selected tab
		/// and "0" for any other, so a disabled "2" becomes normal. The strip is then laid out
		/// again.
		/// </summary>
		public void SetVisible(int TabNo, bool Visible)
		{
			if (!Visible)
			{
				CtlFlag.Set((TabNo-1).ToString(), "3");
			}
			else
			{
				if ((TabNo-1)==LastSelectedTab)
				{
					CtlFlag.Set((TabNo-1).ToString(), "1");
				}
				else
				{
					CtlFlag.Set((TabNo-1).ToString(), "0");
				}
			}
			ReAlignControl();
		}

		#endregion

		#region " Alignment to sub-control "

		/// <summary>
		/// Applies numeric position and size, then stacks the visible tabs one after another in
		/// allTabs key order. Hidden tabs take no space. For example, horizontal tabs 80 and 90
		/// wide with Space 5 get Left 0 and 85, and the strip is 175 wide.
		/// </summary>
		public void ReAlignControl()
		{
			if (DesignMode) return;
			if (preventPaint) return;
			if (iasm.Identify.IsNumber(this.WidthPoint))
			{    this.Width=ExtensionString.ToInteger(this.WidthPoint);
			}
			if (iasm.Identify.IsNumber(this.HeightPoint))
			{   this.Height=ExtensionString.ToInteger(this.HeightPoint);
			}
			if (iasm.Identify.IsNumber(this.TopPoint))
			{   this.Top=ExtensionString.ToInteger(this.TopPoint);
			}
			if (iasm.Identify.IsNumber(this.LeftPoint))
			{   this.Left=ExtensionString.ToInteger(this.LeftPoint);
			}

			// Set before the size changes below so that the Resize and Move events they fire do
			// not re-enter layout.
			preventPaint=true;
			int o1x=0;
			int o1y=0;
			for (o1x=0; o1x<this.TabCount; o1x++)
			{
				// Keys can have gaps where a tab's normal image was missing.
				if (allTabs.ContainsKey(o1x))
				{
					SkinTabInfo tab=(SkinTabInfo)allTabs[o1x];
					if (tab.targetControl!=null)
					{   
						int status=ExtensionString.ToInteger(CtlFlag.Get(tab.index.ToString()));

						if (status==3)
						{
							tab.targetControl.Visible=false;
						}
						else
						{
							tab.targetControl.Visible=true;
							if (this.TabDirection==SkinTabDirection.horizental)
							{
								tab.targetControl.Top=0;
								tab.targetControl.Left=o1y;
								o1y+=tab.targetControl.Width;
								if (this.Height!=tab.targetControl.Height) this.Height=tab.targetControl.Height;
							}
							else
							{
								tab.targetControl.Left=0;
								tab.targetControl.Top=o1y;
								o1y+=tab.targetControl.Height;
								if (this.Width!=tab.targetControl.Width) this.Width=tab.targetControl.Width;
							}

							o1y+=this.Space;
							if (status==0)
							{	tab.targetControl.Image=tab.imgNormal;
							}
							else if (status==1)
							{	tab.targetControl.Image=tab.imgSelected;
							}
							else if (status==2)
							{	tab.targetControl.Image=tab.imgDisabled;
							}
						}
					}
				}
			}
			// o1y includes one trailing Space after the last visible tab, which is subtracted
			// here.
			if (o1y>0)
			{   
				if (this.TabDirection==SkinTabDirection.horizental)
				{
					this.Width=o1y-this.Space;
				}
				else
				{
					this.Height=o1y-this.Space;
				}
			}

			preventPaint=false;
		}

		#endregion

		#region "Draw Control"
		/// <summary>
		/// Ignores senders whose Tag is not a SkinTabInfo. It also ignores tabs whose stored
		/// status, taken when the tab was built, is 2 or more. Also called directly with a null e.
		/// </summary>
		private void Tab_MouseClick(object sender, System.EventArgs e )
		{
			Control targetControl=(Control)sender;
			SkinTabInfo TabInfo;
			try{
				TabInfo=(SkinTabInfo)targetControl.Tag;
			}
			catch
			{	return;
			}
			if (TabInfo.status>=2) return;

			bool click=false;

			// Marks the clicked tab selected. Any other normal or selected tab goes back to
			// normal, and disabled tabs keep their disabled image. Hidden tabs keep status 3, and
			// their image is not changed.
			System.Collections.IDictionaryEnumerator ienum = allTabs.GetEnumerator();
			while (ienum.MoveNext())
			{
				SkinTabInfo tab=(SkinTabInfo)ienum.Value;
				if (tab.targetControl!=null)
				{   
					int status=ExtensionString.ToInteger(this.CtlFlag.Get(tab.index.ToString()));
					if (tab.index==TabInfo.index)
					{
						click=true;
						tab.targetControl.Image=tab.imgSelected;
						status=1;
					}
					else
					{						
						if (status==0 || status==1)
						{
							tab.targetControl.Image=tab.imgNormal;
							status=0;
						}
						else if (status==2)
						{
							status=2;
							tab.targetControl.Image=tab.imgDisabled;
						}
					}
					this.CtlFlag.Set(tab.index.ToString(), status.ToString());
					if (LastSelectedTab>=0 && LastSelectedTab!=TabInfo.index && CtlFlag.Get(LastSelectedTab.ToString())=="1") CtlFlag.Set(LastSelectedTab.ToString(), "0");
				}
			}
			if (click)
			{
				// The event's TabNumber is one-based, while LastSelectedTab and SkinTabInfo.index
				// are zero-based.
				this.LastSelectedTab=TabInfo.index;
				sydetro.Events.SkinTabChangedEventArgs tc_event
					= new sydetro.Events.SkinTabChangedEventArgs();
				tc_event.TabNumber = TabInfo.index+1; //start 0
				tc_event.TabInfo=TabInfo;
				this.OnTabChanged(tc_event);
			}
		}

		/// <summary>
		/// Loads an image from the skin folder once and caches it; a missing file returns null and
		/// is not cached, so it is checked again on the next call.
		/// </summary>
		private System.Drawing.Image GetImage(string imgName)
		{
			Image rst=null;
			if (imageHash.ContainsKey(imgName))
			{
				rst=(Image)imageHash[imgName];
			}
			else
			{
				if (File.Exists(skinTargetPath + imgName))
				{
					rst=Image.FromFile(skinTargetPath + imgName);
					if (rst!=null) imageHash.Add(imgName, rst);
				}
			}
			return rst;
		}

		/// <summary>
		/// Only runs in design mode, so the property setters and the Resize, Move and Paint
		/// handlers rebuild only in the designer; at run time LoadControl(bool) must be called
		/// directly.
		/// </summary>
		private void LoadControl()
		{
			if (!DesignMode) return;
			LoadControl(false);
		}

		public void LoadControl(bool refreshFileNow)
		{
			try{
				if (preventPaint) return;
				if (this.releasePath=="" && this.DesignMode) this.releasePath=ExtensionString.Validate(talroRo.Product.devSetting.ReleasePath);
				///designmode에서 신규 생성/배치시에는 충분한 정보가 없어 이후 set하게 될 임시정보
				if (this.releasePath=="") return;

				// Skin folder is the release path, then Images\Skin, then a subfolder named by the
				// current SkinID.
				skinTargetPath = ExtensionString.AddRight(this.releasePath, "\\") + "Images\\Skin\\" + talroRo.Product.appSetting.SkinID + "\\";
				if (skinTargetPath=="") return;

				if (frmParent==null) frmParent=this.FindForm();
				string ownerControl="";
				try
				{	ownerControl=this.frmParent.Name;
				}
				catch
				{
				}
				if (ownerControl=="") return;

				#region load .ski automatically at designer option( it treats as refreshFileNow)
				// The .ski file is named after the form and control, joined by "__", and holds a
				// serialized SkinItemInfo. Its imageName packs name, extension, count, direction
				// and space, split on "||". For example, "tab||png||3||1||2" gives ImageName
				// "tab", ImageExt "png" and three tabs.
				if (this.DesignMode & refreshFileNow)
				{
					string load_skiPath=skinTargetPath + ownerControl + "__" + this.Name + ".ski";
					if (File.Exists(load_skiPath))
					{
						
						XmlSerializer xml_deserial = new XmlSerializer(typeof(SkinItemInfo));
						Stream sw = (Stream)new FileStream(load_skiPath, FileMode.Open, FileAccess.Read, FileShare.Read);
						SkinItemInfo sii = (SkinItemInfo)xml_deserial.Deserialize(sw);
						sw.Close();

						// While preventPaint is true, each property setter's LoadControl call
						// returns at once, so the values below are assigned without a rebuild
						// after each one.
						preventPaint=true;
						string[] arraySplit=ExtensionString.Split(sii.imageName, "||");
						if (arraySplit.Length>0)
							this.ImageName = arraySplit[0];
						if (arraySplit.Length>1)
							this.ImageExt = arraySplit[1];
						if (arraySplit.Length>2)
							this.ImageCount = ExtensionString.ToInteger(arraySplit[2]);
						if (arraySplit.Length>3)
							this.TabDirection = (SkinTabDirection)ExtensionString.ToInteger(arraySplit[3]);
						if (arraySplit.Length>4)
							this.space = ExtensionString.ToInteger(arraySplit[4]);

						this.LeftPoint=sii.left;
						this.TopPoint=sii.top;
						this.WidthPoint=sii.width;
						this.Desc=sii.desc;
						this.HeightPoint=sii.height;
						this.work=(SkinImageWork)sii.specialWork;
						preventPaint=false;
					}
				}
				#endregion 

				#region set Skin Description Panel
				if (DesignMode & SkinDescPanel==null)
				{
					SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
					this.Controls.Add(SkinDescPanel);
				}
				#endregion 

				preventPaint=true; 

				if (c_preview)
				{
					#region preview
					talroRo.Forms.HideSkinDescPanel(this, this.SkinDescPanel);

					int tabcount = TabCount;
					if (tabcount<=0)
					{
						// Cleared before returning, or preventPaint would stay true and block all
						// later layout.
						preventPaint = false; //AUTO_RESIZE_PROBLEM
						return;
					}
					
					if ((tabcount!=lastTabCount && tabcount>0) 
						|| lastdirection!=TabDirection 
						|| refreshFileNow)
					{
						// Rebuilds every tab. For ImageName "tab", ext "png" and x=0, the files
						// are tab1.png, tab1s.png (selected) and tab1d.png (disabled). A tab is
						// skipped if its normal image is missing.
						this.allTabs.Clear();
						this.Controls.Clear();
						PictureBox firstPictureBox=null;

						string currentImagePath = "";
						int y=0;
						for (int x=0; x < tabcount;x++)
						{
							currentImagePath="";
							string f1= this.ImageName+(x+1).ToString();
							string s1="." +this.ImageExt;
							currentImagePath = f1 + s1;
						
							if (currentImagePath!="")
							{
								
								SkinTabInfo tabinfo = new SkinTabInfo();
								tabinfo.index=x;
								tabinfo.status=ExtensionString.ToInteger(CtlFlag.Get(x.ToString()));

								tabinfo.imageNameNormal=currentImagePath;
								tabinfo.imageNameSelected=f1+"s"+s1;
								tabinfo.imageNameDisabled=f1+"d"+s1;

								tabinfo.imgNormal=this.GetImage(tabinfo.imageNameNormal);
								tabinfo.imgSelected=this.GetImage(tabinfo.imageNameSelected);
								tabinfo.imgDisabled=this.GetImage(tabinfo.imageNameDisabled);

								if (tabinfo.imgNormal != null)
								{
									PictureBox tabImage = new PictureBox();
									tabImage.Name = "tab"+x.ToString();
									tabImage.Cursor =System.Windows.Forms.Cursors.Hand;
									tabImage.Click += new System.EventHandler(this.Tab_MouseClick);

									tabImage.Width = tabinfo.imgNormal.Width;
									tabImage.Height= tabinfo.imgNormal.Height;

									if (this.TabDirection==SkinTabDirection.horizental)
									{
										tabImage.Top=0;
										tabImage.Left=y;
										// Hidden tabs are still placed but do not advance the
										// offset, so the next tab takes their place.
										if (tabinfo.status!=3)	y+=tabImage.Width;
										if (this.Height!=tabImage.Height) this.Height=tabImage.Height;
									}
									else
									{
										tabImage.Left=0;
										tabImage.Top=y;
										if (tabinfo.status!=3)	y+=tabImage.Height;
										if (this.Width!=tabImage.Width) this.Width=tabImage.Width;
									}
									if (tabinfo.status!=3)	y+=this.Space;

									
									if (tabinfo.status==0 || tabinfo.status==3)
									{	tabImage.Image=tabinfo.imgNormal;
									}
									else if (tabinfo.status==1)
									{	tabImage.Image=tabinfo.imgSelected;
									}
									else if (tabinfo.status==2)
									{	tabImage.Image=tabinfo.imgDisabled;
									}

									if (tabinfo.status==3)
									{
										tabImage.Visible=false;
									}
									else
									{
										tabImage.Visible=true;
									}

									tabImage.Tag = tabinfo;
									tabinfo.targetControl=tabImage;

									if (allTabs.ContainsKey(x))
									{
										allTabs[x] = tabinfo;
									}
									else
									{    
										allTabs.Add(x, tabinfo);
									}

									this.Controls.Add(tabImage);
									if (firstPictureBox==null) firstPictureBox=tabImage;

								}
							}
						}
						///set control width,height
						if (y>0)
						{
							if (this.TabDirection==SkinTabDirection.horizental)
							{	
								this.Width=y-this.Space;
							}
							else
							{
								this.Height=y-this.Space;
							}
						}
						// After each rebuild the first built tab is clicked, so it becomes
						// selected and TabChanged fires.
						if (firstPictureBox!=null)
						{
							this.Tab_MouseClick(firstPictureBox, null);
						}

						lastTabCount=tabcount;
						lastdirection=TabDirection;
					}

					// Run even when nothing was rebuilt, so status and position changes still take
					// effect.
					this.ReAlignControl();
					#endregion 
				}
				else
				{
					#region design
					talroRo.Forms.ShowSkinDescPanel(this, this.SkinDescPanel);
					#endregion 
				}

				preventPaint=false; // AUTO_RESIZE_PROBLEM20040724
				isPainted=true;
			}catch(Exception e)
			{
				// Cleared here so that a failure does not leave layout blocked; the exception text
				// is shown in a message box.
				preventPaint=false;
				sydetro.Type.MessageBoxEx.Show(e.ToString(),"","","","","","","");
			}

		}
		#endregion

		#region " designer slacked code"

		/// <summary>
		/// Component designer variable
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer component container, then the base panel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer support function. will does not modify the contents.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.Transparent;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.ImeMode=System.Windows.Forms.ImeMode.NoControl;
			this.Name = "SkinTabButton";
			this.Size = new System.Drawing.Size(472, 48);
			this.Move+=new EventHandler(SkinTabButton_Move);
			this.Resize += new System.EventHandler(this.SkinTabButton_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.SkinTabButton_Paint);
			this.ResumeLayout(false);
		}
		#endregion


		#endregion
	}
}
