/*
 * Hosts a map web page inside a WinForms WebBrowser and drives it from C#. The constructor picks a
 * page file from the configured MapCompany. Load regenerates that HTML with MapCorecs.MakeMap,
 * then navigates to it. Because ObjectForScripting is this form, page script can call the public
 * methods MapLoadedComplete and DoMarkerClicked, which raise MapLoadComplete and MarkerClicked.
 * The other public methods call named page functions through InvokeScript to add, move, describe,
 * list or remove markers and lines. The MakeDescHTML overloads build table HTML that callers pass
 * as marker descriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;
using sydetro.Events;
using Microsoft.Win32;

namespace sydetro.Win.Tool.Map
{
    /// <summary>
    /// Google / Yahoo Map
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    [ComVisibleAttribute(true)]
    public class FrmMap : System.Windows.Forms.Form
    {
        /// <summary>
        /// The embedded browser that shows the generated map page; every map operation goes through
        /// its Document.InvokeScript, so none of them work until a page is loaded.
        /// </summary>
        public WebBrowser m_br;

        /// <summary>
        /// Raised once per page load, from MapLoadedComplete, after the page script reports that it
        /// is ready.
        /// </summary>
        public event System.EventHandler MapLoadComplete;
        /// <summary>
        /// Passes null instead of an EventArgs instance, so handlers must not read the second
        /// argument.
        /// </summary>
        private void OnMapLoadComplete()
        {
            if (MapLoadComplete != null)
                MapLoadComplete(this, null);
        }

        /// <summary>
        /// Raised when page script reports a marker click through DoMarkerClicked.
        /// </summary>
        public event MarkerClickedEventHandler MarkerClicked;
        /// <summary>
        /// Button arrives from script as a plain int and is cast to MapMouseClick unchecked, so an
        /// unknown number gives an unnamed enum value instead of an error.
        /// </summary>
        private void FireOnMarkerClicked(string GroupID, string Key, int Button, int m_X, int m_Y)
        {
            if (MarkerClicked != null)
            {
                sydetro.Events.MarkerClickedEventArgs ea = new MarkerClickedEventArgs(GroupID, Key, (MapMouseClick)Button,m_X,m_Y);
                MarkerClicked(this, ea);
            }
        }


 

        /// <summary>
        /// Cleared by ReLoadMap and set by MapLoadedComplete; DoSize uses it to do nothing until
        /// the page is ready.
        /// </summary>
        bool isMapLoadComplete = false;
        /// <summary>
        /// Version text that becomes part of the page and debug file names; the constructor
        /// overwrites it per company.
        /// </summary>
        string MapVer = "3.0.0";
        /// <summary>
        /// Full path of the generated HTML page; MakeMap writes it and Navigate loads it.
        /// </summary>
        string MapFullFileName = "";
        YMapConfig MapConfig = new YMapConfig();

        //디버그용 변수들
        private bool isDebugMode = false;
        /// <summary>
        /// Form-level writer; the methods that log script calls each declare their own local writer
        /// with the same name, so this one is not the one they fill.
        /// </summary>
        System.IO.StringWriter SysDebug = new System.IO.StringWriter();
        /// <summary>
        /// Receives one script-call line per logged call, appended only when isDebugMode is true.
        /// </summary>
        string DebugFile = "";

        /// <summary>
        /// Passed through to MapCorecs.MakeMap on every reload.
        /// </summary>
        int DescSpace = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The config object is kept by reference, not copied, so the defaults filled in here and
        /// the values written by SaveCurrentMapConfig change the caller's object too.
        /// </summary>
        public FrmMap(YMapConfig m_MapConfig,string m_Title,int m_DescSpace = 20)
        {
            MapConfig = m_MapConfig;

            // An empty YahooAppID is filled with "YahooDemo" before the page is generated.
            if (MapConfig.YahooAppID == "")
                MapConfig.YahooAppID = "YahooDemo";

            this.InitializeComponent();

            // The double-buffering styles reduce flicker on the form's own painting.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            DescSpace = m_DescSpace;

            // With Left and Top at 0, the size math in FrmMap_Resize gives the full client size.
            // Dock Fill also keeps the browser sized to the form.
            m_br.Left = 0;
            m_br.Top = 0;
            m_br.Dock = DockStyle.Fill;

            // Any company other than these two keeps the field's initial "3.0.0".
            if (MapConfig.Company == MapCompany.Google)
            {
                MapVer = "3.0.0";
            }
            else if (MapConfig.Company == MapCompany.Yahoo)
            {
                MapVer = "3.7.0";
            }

            // Example: for MapCompany.Google with version "3.0.0", the page is "Google_3_0_0.html"
            // and the debug log is "Google_3_0_0_script.txt", both in the "Map" folder under the
            // path returned by GetVELRANIAPath.
            string m_FilePath = iasm.ComputerInfo.GetVELRANIAPath() + "Map\\";
            string m_FileName = MapConfig.Company.ToString() + "_" + MapVer.Replace(".", "_") + ".html";
            MapFullFileName = m_FilePath + m_FileName;
            DebugFile = m_FilePath + MapConfig.Company.ToString() + "_" + MapVer.Replace(".", "_") + "_script.txt";

            this.Text = m_Title;
        }

        /// <summary>
        /// ObjectForScripting must be set before the page loads, so that the page's calls into this
        /// form work from the first script run. The form's ComVisible attribute is what lets the
        /// browser accept it.
        /// </summary>
        private void FrmMap_Load(object sender, EventArgs e)
        {
            m_br.ObjectForScripting = this;
            ReLoadMap(true);
            // Called directly so the browser is sized once on load, before any real resize event.
            FrmMap_Resize(null,null);
        }

        private void FrmMap_Shown(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// When a debugger is attached, saves the browser's current HTML to a fixed file on close.
        /// </summary>
        private void FrmMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached && m_br !=null)
                iasm.File.SaveText(@"c:\FrmMap.html",m_br.DocumentText);


        }

        /// <summary>
        /// Subtracting twice the offset allows an equal margin on both sides; with the current zero
        /// offsets, the browser simply matches ClientRectangle.
        /// </summary>
        private void FrmMap_Resize(object sender, EventArgs e)
        {
            this.SuspendLayout();
            Rectangle cr = this.ClientRectangle;
     
            m_br.Width = cr.Width - m_br.Left*2;
            m_br.Height = cr.Height - m_br.Top*2;
       
            this.ResumeLayout();
        }

        public void ReLoadMap()
        {
            ReLoadMap(false);
        }

        /// <summary>
        /// The FirstInit flag is accepted but not read; both overloads do the same work.
        /// </summary>
        public void ReLoadMap(bool FirstInit)
        {
            // Cleared first so that the page's next MapLoadedComplete call runs its one-time setup
            // again for the new page.
            isMapLoadComplete = false;
            
            // The page file is rewritten from the current MapConfig each time, so config changes
            // take effect only after a reload.
            MapCorecs.MakeMap(MapFullFileName, MapConfig, DescSpace, isDebugMode, false);

            // Navigation is allowed only around this Navigate call. Turning it off afterwards
            // keeps the browser from leaving the generated page.
            m_br.AllowNavigation = true;
            m_br.Navigate(MapFullFileName);
            iasm.DoEvents(false);
            m_br.AllowNavigation = false;
        }

        /// <summary>
        /// Blanks the browser document. Later InvokeScript calls then reach a page with none of the
        /// map functions.
        /// </summary>
        public void Finish()
        {
            m_br.DocumentText = "";
        }

        /// <summary>
        /// Left empty; it is public so that page script can call it without an error.
        /// </summary>
        public void MapSetupedComplete()
        {

        }

        /// <summary>
        /// Page script calls this through ObjectForScripting. The flag makes it run once per load,
        /// however many times the script calls it.
        /// </summary>
        public void MapLoadedComplete()
        {
            if (isMapLoadComplete)
                return;
            // Set before DoSize(true), because DoSize returns at once while the flag is false.
            isMapLoadComplete = true;

            int initzoom = MapConfig.StartZoom;
            // Only MapCompany.Yahoo pages get an initial DoSize call with the browser's size and
            // isInit set.
            if (MapConfig.Company == MapCompany.Yahoo)
            {
                initzoom = MapConfig.YahooStartZoom;
                DoSize(true);
            }

            OnMapLoadComplete();
        }

        /// <summary>
        /// Reads the page's current view and writes it into mapConfig when given, otherwise into
        /// the form's own MapConfig. It quietly returns if there is no document or the script call
        /// fails.
        /// </summary>
        public void SaveCurrentMapConfig(YMapConfig mapConfig=null)
        {
            if (m_br.Document == null)
                return;

            string configText;
            try
            {
                configText = m_br.Document.InvokeScript("GetMapConfig").ToString();
            }
            catch
            {
                return;
            }

            // The expected text is "lat|@|lon|@|zoom|@|mapName"; with fewer than four fields
            // nothing is changed.
            string[] configFields = configText.Split("|@|");
            if (configFields.Length >= 4)
            {
                if (MapConfig.Company == MapCompany.Google)
                {
                    if (mapConfig != null)
                    {
                        mapConfig.StartLat = configFields[0].ToString();
                        mapConfig.StartLon = configFields[1].ToString();
                        // A zoom that reads as zero or less is replaced by 16. For example, "0"
                        // gives StartZoom 16.
                        mapConfig.StartZoom = configFields[2].ToInteger();
                        if (mapConfig.StartZoom <= 0)
                            mapConfig.StartZoom = 16;
                        // The fourth field is a map-type name, decoded by FromG30MapName for this
                        // branch and by FromY27MapName for the Yahoo branch.
                        mapConfig.FromG30MapName(configFields[3], false);
                    }
                    else
                    {
                        MapConfig.StartLat = configFields[0].ToString();
                        MapConfig.StartLon = configFields[1].ToString();
                        MapConfig.StartZoom = configFields[2].ToInteger();
                        if (MapConfig.StartZoom <= 0)
                            MapConfig.StartZoom = 16;
                        MapConfig.FromG30MapName(configFields[3], false);
                    }
                }
                else if (MapConfig.Company == MapCompany.Yahoo)
                {
                    if (mapConfig != null)
                    {
                        mapConfig.StartLat = configFields[0].ToString();
                        mapConfig.StartLon = configFields[1].ToString();
                        // The Yahoo branch stores the zoom in YahooStartZoom, the value that
                        // MapLoadedComplete reads for MapCompany.Yahoo.
                        mapConfig.YahooStartZoom = configFields[2].ToInteger();
                        if (mapConfig.StartZoom <= 0)
                            mapConfig.StartZoom = 16;
                        mapConfig.FromY27MapName(configFields[3], false);
                    }
                    else
                    {
                        MapConfig.StartLat = configFields[0].ToString();
                        MapConfig.StartLon = configFields[1].ToString();
                        MapConfig.YahooStartZoom = configFields[2].ToInteger();
                        if (MapConfig.StartZoom <= 0)
                            MapConfig.StartZoom = 16;
                        MapConfig.FromY27MapName(configFields[3], false);
                    }
                }
            }
        }

        #region 지도 제어 함수들
        /// <summary>
        /// Removes markers first, then lines; each works by listing the page's items and removing
        /// them one by one.
        /// </summary>
        public void Clear()
        {
            RemoveAllMarkers();
            RemoveAllLines();
        }

        /// <summary>
        /// Script errors are swallowed, so a call made before the page is ready just does nothing.
        /// </summary>
        public void SetCenter(double Lat, double Lon)
        {
            try
            {
                m_br.Document.InvokeScript("setCenter", new object[] { Lat, Lon });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Despite the overload's name, this only sends a zoom level through setZoom and leaves the
        /// center where it is.
        /// </summary>
        public void SetCenter(int Zoom)
        {
            try
            {
                m_br.Document.InvokeScript("setZoom", new object[] { Zoom });
            }
            catch
            {}
        }

        /// <summary>
        /// Zooms relative to each company's closest zoom. For example, with ZoomMinus 1,
        /// MapCompany.Google gives 19 - 1 = 18 and MapCompany.Yahoo gives 1 + 1 = 2, because the
        /// two scales run in opposite directions. Any other company leaves 0, so only the center
        /// changes.
        /// </summary>
        public void ZoomAndCenterMax(double Lat, double Lon, int ZoomMinus = 1)
        {
            int m_zoom = 0;
            if (MapConfig.Company == MapCompany.Yahoo)
            {
                m_zoom = 1 + ZoomMinus;
            }
            else if (MapConfig.Company == MapCompany.Google)
            {
                m_zoom = 19 - ZoomMinus;
            }

            ZoomAndCenter(Lat, Lon, m_zoom);
        }

        public void ZoomAndCenter(double Lat, double Lon,int Zoom)
        {
            try
            {
                m_br.Document.InvokeScript("setCenter", new object[] { Lat, Lon });
            }
            catch
            {
            }

            // A zoom of zero or less skips setZoom, so callers can recenter without changing the
            // zoom.
            if (Zoom > 0)
            {
                try
                {
                    m_br.Document.InvokeScript("setZoom", new object[] { Zoom });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the same "|@|"-separated fields that SaveCurrentMapConfig reads, starting with
        /// lat and lon, or null when there is no document.
        /// </summary>
        public string[] GetCenter()
        {
            if (m_br.Document == null)
                return null;

            string configText = m_br.Document.InvokeScript("GetMapConfig").ToString();
            return configText.Split("|@|");
        }

        /// <summary>
        /// Every marker call passes GroupID and Key through the same ToTrimLower, so the ids given
        /// here match those given to makeMarker.
        /// </summary>
        public bool HaveMarker(string GroupID, string Key)
        {
            return m_br.Document.InvokeScript("haveMarker", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() }).ToBool();
        }

        public double[] GetMarkerPosition(string GroupID, string Key)
        {
            // The page returns "lat,lon", or an empty string when it has no such marker. For
            // example, "37.5,127.0" gives {37.5, 127.0}.
            string positionText = (string)m_br.Document.InvokeScript("GetMarkerPosition", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() });
            if (positionText == "")
                return null;

            string[] latLon = positionText.Split(",");
            double[] position = new double[2];
            position[0] = latLon[0].ToDouble();
            position[1] = latLon[1].ToDouble();

            return position;
        }

        public void RemoveMarker(string GroupID, string Key)
        {
            m_br.Document.InvokeScript("removeMarker", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() });
        }

        /// <summary>
        /// The page lists its items as "group@key" entries joined by "|@|". RemoveRight drops the
        /// right-hand separator before the split.
        /// </summary>
        public string[] GetAllMarkers()
        {
            string markersText = (string)m_br.Document.InvokeScript("GetAllMarkers");
            return markersText.RemoveRight("|@|").Split("|@|");
        }

        public void RemoveAllMarkers()
        {
            string[] xMarker = GetAllMarkers();
            // An empty listing gives a single empty entry, which is treated as "no markers".
            if (xMarker == null || xMarker[0] == "")
                return;

            for (int j = 0; j < xMarker.Length; j++)
            {
                // For example, "g1@k1" gives RemoveMarker("g1", "k1"). Entries with fewer than two
                // parts are skipped.
                string[] xxa = xMarker[j].Split("@");
                if (xxa.Length >= 2)
                {
                    RemoveMarker(xxa[0], xxa[1]);
                }
            }
        }

        public void MakeMarker(string GroupID, string Key, double Lat, double Lon,bool MoveToMarker, string onOverHtml, string ImageURL, int IMGWIDTH, string DescHtmlTable = "", 
            int DataAreaWidth = 0, int DataAreaHeight = 0, MapDescShowMode ClickMode = MapDescShowMode.AlwaysShow, MapDescDirect Direct = MapDescDirect.DOWN, bool Visibles = true, bool CanDragMarker = false, string YAHOO_DESC_HTML="")
        {
            // For MapCompany.Yahoo, backslashes in ImageURL are doubled before the path is handed
            // to the page.
            if (MapConfig.Company == MapCompany.Yahoo)
                ImageURL = ImageURL.Replace("\\", "\\\\");

            string DescHtmlTableTooltip = "";
            bool isSetTooltipToDesc = false;
            // The MapCompany.Google call sets the tooltip from onOverHtml and ignores script
            // errors. The Yahoo call sends an empty tooltip and one extra argument,
            // YAHOO_DESC_HTML, and its errors reach the caller.
            if (MapConfig.Company == MapCompany.Google)
            {
                DescHtmlTableTooltip = onOverHtml;

                try
                {
                    m_br.Document.InvokeScript("makeMarker", new object[]{ GroupID.ToTrimLower(), 
                    Key.ToTrimLower(), Lat.ToDouble(), Lon.ToDouble(), DescHtmlTableTooltip.ToTrim().ToUTF8(), 
                    MoveToMarker,onOverHtml.ToTrim().ToUTF8(), ImageURL, IMGWIDTH, DescHtmlTable.ToTrim().ToUTF8(), DataAreaWidth, DataAreaHeight, (int)ClickMode, (int)Direct, Visibles,isSetTooltipToDesc, CanDragMarker });
                }
                catch { }
            }
            else if (MapConfig.Company == MapCompany.Yahoo)
            {
                m_br.Document.InvokeScript("makeMarker", new object[]{ GroupID.ToTrimLower(), 
                    Key.ToTrimLower(), Lat.ToDouble(), Lon.ToDouble(), DescHtmlTableTooltip.ToTrim().ToUTF8(), 
                    MoveToMarker,onOverHtml.ToTrim().ToUTF8(), ImageURL, IMGWIDTH, DescHtmlTable.ToTrim().ToUTF8(), DataAreaWidth, DataAreaHeight, (int)ClickMode, (int)Direct, Visibles,isSetTooltipToDesc, CanDragMarker,YAHOO_DESC_HTML });
            }


            // Builds a script-style text of the same call, with the same normalized arguments, and
            // appends it to DebugFile only in debug mode.
            System.IO.StringWriter SysDebug = new System.IO.StringWriter();
            SysDebug.Write("makeMarker(");
            SysDebug.Write("\"" + GroupID.ToTrimLower() + "\",");
            SysDebug.Write("\"" + Key.ToTrimLower() + "\",");
            SysDebug.Write(Lat.ToTrimLower() + ",");
            SysDebug.Write(Lon.ToTrimLower() + ",");
            SysDebug.Write("\"" + DescHtmlTableTooltip.ToTrim().ToUTF8() + "\",");
            SysDebug.Write(MoveToMarker.ToTrimLower() + ",");
            SysDebug.Write("\"" + onOverHtml.ToTrim().ToUTF8() + "\",");
            SysDebug.Write("\"" + ImageURL + "\",");
            SysDebug.Write(IMGWIDTH.ToString() + ",");
            SysDebug.Write("\"" + DescHtmlTable.ToTrim().ToUTF8() + "\",");
            SysDebug.Write(DataAreaWidth.ToString() + ",");
            SysDebug.Write(DataAreaHeight.ToString() + ",");
            SysDebug.Write(((int)ClickMode).ToString() + ",");
            SysDebug.Write(((int)Direct).ToString() + ",");
            SysDebug.Write(Visibles.ToTrimLower() + ",");
            SysDebug.Write(isSetTooltipToDesc.ToTrimLower() + ",");
            SysDebug.Write(CanDragMarker.ToTrimLower() + ",");
            SysDebug.Write("\"" + YAHOO_DESC_HTML.ToTrim().ToUTF8() + "\"");
            SysDebug.WriteLine(");");
            if (isDebugMode)
                iasm.File.AppendLine(DebugFile, SysDebug.ToString());

        }
   

        /// <summary>
        /// The direction is sent as the int value of MapDescDirect, so the page must use the same
        /// numbering.
        /// </summary>
        public void MakeMarkerDirect(string GroupID, string Key, MapDescDirect Direct)
        {
            m_br.Document.InvokeScript("makeMarkerDirect", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), (int)Direct });
        }

        public void MakeMarkerVisible(string GroupID, string Key, bool isVisible)
        {
            m_br.Document.InvokeScript("makeMarkerVisible", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), isVisible });
        }

        public void MakeMarkerDesc(string GroupID, string Key, string Contents)
        {
            m_br.Document.InvokeScript("makeMarkerDesc", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), Contents.ToTrim().ToUTF8() });

            System.IO.StringWriter SysDebug = new System.IO.StringWriter();
            SysDebug.Write("makeMarkerDesc(");
            SysDebug.Write("\"" + GroupID.ToTrimLower() + "\",");
            SysDebug.Write("\"" + Key.ToTrimLower() + "\",");
            SysDebug.Write("\"" + Contents.ToTrim().ToUTF8() + "\"");
            SysDebug.WriteLine(");");
            if (isDebugMode)
                iasm.File.AppendLine(DebugFile, SysDebug.ToString());
        }

        /// <summary>
        /// The description is resized first. Only a non-empty newContents then replaces the text,
        /// by going through MakeMarkerDesc.
        /// </summary>
        public void MakeMarkerDescSize(string GroupID, string Key, int nWidth, int nHeight, string newContents ="")
        {
            m_br.Document.InvokeScript("makeMarkerDescSize", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(),nWidth ,nHeight});
            if (newContents != "")
                MakeMarkerDesc(GroupID, Key, newContents);
        }

        public void MakeMarkerChange(string GroupID, string Key, string DescHtmlTable, string ImageURL, int ImageWidth, bool MoveToMarker = false)
        {
            m_br.Document.InvokeScript("makeMarkerChange", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(),DescHtmlTable.ToTrim().ToUTF8(),ImageURL, ImageWidth, MoveToMarker });
        }

        public void MakeMarkerMove(string GroupID, string Key, double Lat, double Lon, bool MoveToMarker = false)
        {
            m_br.Document.InvokeScript("makeMarkerMove", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), Lat, Lon, MoveToMarker});
        }

        /// <summary>
        /// Page script calls this through ObjectForScripting when a marker is clicked; the call is
        /// forwarded as the MarkerClicked event.
        /// </summary>
        public void DoMarkerClicked(string GroupID, string Key, int Button, int m_X, int m_Y)
        {
            FireOnMarkerClicked(GroupID, Key, Button,m_X,m_Y);
        }

        /// <summary>
        /// StartLatLon and EndLatLon must each hold at least two values, lat then lon. They are
        /// indexed before the try, so a shorter array throws to the caller.
        /// </summary>
        public void DrawLines(string GroupID, string Key,string LineColor,int LineBoeder,float Alpha,string StartLabel , string EndLabel, double[] StartLatLon , double[] EndLatLon)
        {
            Object[] mPas =
            {
                GroupID.ToTrimLower(),
                Key.ToTrimLower(),
                LineColor,
                LineBoeder,
                Alpha,
                StartLabel,
                EndLabel,
                StartLatLon[0],
                StartLatLon[1],
                EndLatLon[0],
                EndLatLon[1]
            };

            // Script errors from drawLines are ignored, but the debug text below is still built.
            try{m_br.Document.InvokeScript("drawLines", mPas);}catch{}
            
            System.IO.StringWriter SysDebug = new System.IO.StringWriter();
            SysDebug.Write("drawLines(");
            SysDebug.Write("\"" + GroupID.ToTrimLower() + "\",");
            SysDebug.Write("\"" + Key.ToTrimLower() + "\",");
            SysDebug.Write("\"" + LineColor.ToTrimLower() + "\",");
            SysDebug.Write(LineBoeder.ToTrimLower() + ",");
            SysDebug.Write(Alpha.ToTrimLower() + ",");
            SysDebug.Write("\"" + StartLabel.ToTrim().ToUTF8() + "\",");
            SysDebug.Write("\"" + EndLabel.ToTrim().ToUTF8() + "\",");
            SysDebug.Write(StartLatLon[0].ToTrimLower() + ",");
            SysDebug.Write(StartLatLon[1].ToTrimLower() + ",");
            SysDebug.Write(EndLatLon[0].ToTrimLower() + ",");
            SysDebug.Write(EndLatLon[1].ToTrimLower() + "");
            SysDebug.WriteLine(");");
            if (isDebugMode)
                iasm.File.AppendLine(DebugFile, SysDebug.ToString());

        }

        public void RemoveLines(string GroupID, string Key)
        {
            m_br.Document.InvokeScript("removeLines", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() });
        }

        public string[] GetAllLines()
        {
            string linesText = (string)m_br.Document.InvokeScript("GetAllLines");
            return linesText.RemoveRight("|@|").Split("|@|");

        }

        /// <summary>
        /// Works like RemoveAllMarkers: it lists "group@key" entries and removes each pair. Entries
        /// with fewer than two parts are skipped.
        /// </summary>
        public void RemoveAllLines()
        {
            string[] xAllLines = GetAllLines();
            if (xAllLines == null || xAllLines[0] == "")
                return;

            for (int j = 0; j < xAllLines.Length; j++)
            {
                string[] xxa = xAllLines[j].Split("@");
                if (xxa.Length >= 2)
                {
                    RemoveLines(xxa[0], xxa[1]);
                }
            }
        }
        #endregion

        /// <summary>
        /// Every browser resize goes to DoSize; nothing is sent to the page until the map is
        /// loaded.
        /// </summary>
        private void m_br_Resize(object sender, EventArgs e)
        {
            DoSize(false);
        }

        /// <summary>
        /// Only MapCompany.Yahoo pages receive their size, as width, height and isInit, through the
        /// page's DoSize function.
        /// </summary>
        private void DoSize(bool isInit)
        {
            if (!isMapLoadComplete)
                return;

            if (MapConfig.Company != MapCompany.Yahoo)
                return;

            if (m_br.Document != null)
            {
                m_br.Document.InvokeScript("DoSize", new object[] { m_br.Width, m_br.Height, isInit });
            }
        }

        #region MakeDescHTML
        /// <summary>
        /// Builds a one-cell table around Message. Example: FontSize "12" becomes "12px", while
        /// "12px" is kept as is. Opacity 50 adds "filter:alpha(opacity=50);", and 100 adds nothing.
        /// An empty ForeColor leaves out the color rule.
        /// </summary>
        public string MakeDescHTML(string Message, string ForeColor, string FontSize = "12px",string TextAlign = "center", string TBWidth = "100%", string TBHeight = "100%", string BgColor = "f2f2f2", string BorderColor = "rgb(214,214,214)", string BorderWidth = "1", int opacity  = 100, string moreStyle = "")
        {
            System.IO.StringWriter SysDebug = new System.IO.StringWriter();
            string ooo = "";
            string ff = "";
            if (ForeColor != "")
                ff = "color:" + ForeColor + ";";

            if (opacity != 100)
                ooo = "filter:alpha(opacity=" + opacity.ToString() + ");";

            string m_fontsize = (FontSize != null && FontSize.EndsWith("px")) ? FontSize : FontSize + "px";

            SysDebug.Write("<table onselectstart='return false;' width=" + TBWidth + " height=" + TBHeight + " valign=top style='border-color:" + BorderColor + "; border-width:" + BorderWidth + "; border-style:solid;"); ;
            SysDebug.Write(ooo);
            SysDebug.Write("' cellpadding=2 bgColor=" + BgColor + ">" + "<TR ><TD valign=top align=" + TextAlign + "  style='font-size:" + m_fontsize + ";");
            SysDebug.Write(ff);
            SysDebug.Write(moreStyle + "'>");
            SysDebug.Write(Message);
            SysDebug.Write("</TD></TR></table>");

            // ToTrim on the writer gives the built text trimmed.
            return SysDebug.ToTrim();
        }

        /// <summary>
        /// Builds an optional title table, then a scrolling div with a header row and one row per
        /// TableDatas entry. Headers.Length sets the column count, so HeaderWidth, aligns and every
        /// data row need at least that many items.
        /// </summary>
        public string MakeDescHTML(string TopText,string[] Headers,int[] HeaderWidth,string[] aligns,string[][] TableDatas,int TBwidth, int OneRowHeight = 25, string FontFace = "나눔고딕")
        {
            System.IO.StringWriter SysDebug = new System.IO.StringWriter();

            // On a jagged array, GetLength(0) is the number of rows.
            int iDataCount = TableDatas.GetLength(0);

            if (TopText != "")
            {
                SysDebug.WriteLine("<TABLE onselectstart='return false;' cellSpacing=1 cellPadding=1 width=\"" + TBwidth.ToString() + "\" bgColor=#cccccc border=0 topmargin=\"0\" leftmargin=\"0\">");
                SysDebug.WriteLine("<TR height=" + OneRowHeight.ToString() + ">");
                SysDebug.WriteLine("<TD align=center width=\"" + TBwidth.ToString() + "\" colspan=4 bgColor=ivory style='font-size:13px;font-family:" + FontFace + ";'><b>" + TopText + "</b></TD>");
                SysDebug.WriteLine("</TR>");
            }
            // The closing tag is written even when TopText is empty.
            SysDebug.WriteLine("</table>");

            // The 17 extra pixels leave room for a scroll bar. Example: TBwidth 300, 4 rows and
            // OneRowHeight 25 give a box 317px wide and 100px high.
            SysDebug.WriteLine("<div style=\"width: " + (TBwidth + 17).ToString()  + "px; height: " + (OneRowHeight * iDataCount).ToString() + "px; overflow: auto\">" );
            SysDebug.WriteLine("<TABLE cellSpacing=1 cellPadding=1 width=\"" + TBwidth.ToString() + "\" bgColor=#cccccc border=0 topmargin=\"0\" leftmargin=\"0\">");
            SysDebug.WriteLine("<TR height=" + OneRowHeight.ToString() + ">");
            for (int x = 0; x < Headers.Length; x++)
            {
                SysDebug.WriteLine("<TD align=" + aligns[x] + " width=\"" + HeaderWidth[x].ToString() + "\" bgColor=#eeeeee style=\"font-size:11px;font-family:" + FontFace + ";\"><b>" + Headers[x] + "</b></TD>");
            }
            SysDebug.WriteLine("</TR>");

            for (int j = 0; j < iDataCount; j++)
            {
                SysDebug.WriteLine("<TR height=" + OneRowHeight.ToString() + ">");
                for (int o = 0; o < Headers.Length; o++)
                {
                    SysDebug.WriteLine("<TD align=" + aligns[o] + " width=\"" + HeaderWidth[o] + "\" bgColor=white style=\"font-size:11px;font-family:" + FontFace + ";\">" + TableDatas[j][o] + "</TD>");
                }
                SysDebug.WriteLine("</TR>");
            }

            return SysDebug.ToString();
        }

        /// <summary>
        /// Lays out Headers and Datas two label/value pairs per row. Example: three headers give H0
        /// D0 H1 D1, then H2 D2 with a blank last pair. Extra Datas past Headers.Length are not
        /// shown.
        /// </summary>
        public string MakeDescHTML(string TopText, string TopForeColor, string TopBgColor, int TopRowHeight, string[] Headers, string[] Datas, int DataRowHeight = 25, string HeaderBG = "#eeeeee", string DataBG = "white", string TBWidth = "100%", string TBHeight = "100%")
        {
            System.IO.StringWriter SysDebug = new System.IO.StringWriter();


            SysDebug.WriteLine("<TABLE cellSpacing=1 cellPadding=1 width=\"" + TBWidth + "\" height=\"" + TBHeight + "\" bgColor=#cccccc border=0 topmargin=\"0\" leftmargin=\"0\">");
            if (TopText != "")
            {
                SysDebug.WriteLine("<TR height=" + TopRowHeight.ToString() + ">");
                SysDebug.WriteLine("<TD align=center colspan=4 width=\"" + TBWidth + "\" bgColor=" + TopBgColor + " ><b><span style=\"font-size:11px;font-family:나눔고딕;color:" + TopForeColor + "\">" + TopText + "</span></TD>");
                SysDebug.WriteLine("</TR>");
            }

            for (int x = 0; x < Headers.Length; x += 2)
            {
                string T1 = "&nbsp;";
                string T3 = "&nbsp;";
                // A missing item throws IndexOutOfRangeException, which is caught, so the cell
                // keeps "&nbsp;".
                try { T1 = Headers[x]; } catch { }
                try { T3 = Headers[x + 1]; } catch { }

                string T2 = "&nbsp;";
                string T4 = "&nbsp;";
                try { T2 = Datas[x]; } catch { }
                try { T4 = Datas[x + 1]; } catch { }

                SysDebug.WriteLine(MakeItemTR4(T1, T2, T3, T4,DataRowHeight,HeaderBG,DataBG));

            }

            SysDebug.WriteLine("</Table>");

            return SysDebug.ToString();
        }

        /// <summary>
        /// Builds one four-cell row of label, value, label and value. The widths 17%, 33%, 17% and
        /// 33% add up to 100%; label cells are bold on HeaderBG and value cells sit on DataBG.
        /// </summary>
        string MakeItemTR4(string T1, string T2, string T3, string T4, int DataRowHeight = 25, string HeaderBG = "#eeeeee", string DataBG = "white")
        {
            System.IO.StringWriter SysDebug = new System.IO.StringWriter();
            SysDebug.WriteLine("<TR height=" + DataRowHeight.ToString() + ">");
            SysDebug.WriteLine("<TD align=center width=\"17%\" bgColor=" + HeaderBG + " style=\"font-size:11px;font-family:나눔고딕;\"><b>" + T1 + "</b></TD>");
            SysDebug.WriteLine("<TD align=center width=\"33%\"  bgcolor=" + DataBG + " style=\"font-size:11px;font-family:나눔고딕;\">" + T2 + "</TD>");
            SysDebug.WriteLine("<TD align=center width=\"17%\" bgColor=" + HeaderBG + " style=\"font-size:11px;font-family:나눔고딕;\"><b>" + T3 + "</b></TD>");
            SysDebug.WriteLine("<TD align=center width=\"33%\"  bgcolor=" + DataBG + " style=\"font-size:11px;font-family:나눔고딕;\">" + T4 + "</TD>");
            SysDebug.WriteLine("</TR>");

            return SysDebug.ToString();
        }
        #endregion

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base Form
        /// release the controls it holds.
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
        /// Designer setup. The browser starts with navigation off and script errors suppressed, and
        /// its Resize is wired to m_br_Resize. The form's Load, Shown, Resize and FormClosing
        /// events are wired to the handlers above. The designer location and size are overridden by
        /// the constructor's Dock Fill.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMap));
            this.m_br = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // m_br
            // 
            this.m_br.AllowNavigation = false;
            this.m_br.AllowWebBrowserDrop = false;
            this.m_br.Location = new System.Drawing.Point(-1, 0);
            this.m_br.MinimumSize = new System.Drawing.Size(20, 27);
            this.m_br.Name = "m_br";
            this.m_br.ScriptErrorsSuppressed = true;
            this.m_br.ScrollBarsEnabled = false;
            this.m_br.Size = new System.Drawing.Size(529, 563);
            this.m_br.TabIndex = 2;
            this.m_br.Resize += new System.EventHandler(this.m_br_Resize);
            // 
            // FrmMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(833, 757);
            this.Controls.Add(this.m_br);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Google Map v3.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMap_FormClosing);
            this.Load += new System.EventHandler(this.FrmMap_Load);
            this.Shown += new System.EventHandler(this.FrmMap_Shown);
            this.Resize += new System.EventHandler(this.FrmMap_Resize);
            this.ResumeLayout(false);

        }
      }
}
