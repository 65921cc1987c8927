/*
 * Hosts a generated HTML map page in a WebBrowser control, where the user searches an address
 * through the Google or Yahoo geocoding service and picks a location; the result is left in public
 * fields for the caller. The constructor fixes the selection mode and map version, Init builds the
 * file paths from them, and Load writes the page through MapCorecs.MakeMap and navigates to it.
 * Because the form is the page's ObjectForScripting, its public methods such as MapLoadedComplete
 * can be called from the page script; every map operation here calls a named script function
 * through m_br.Document.InvokeScript. Search results fill lvSearched as rows of number, postal
 * code, address and "lat,lon", and a double-click puts a marker there and refreshes the selection
 * panel. btnSelect_Click checks the choice, sets isSelected and closes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using sydetro.Type;


namespace sydetro.Win.Tool.Map
{
    public partial class FrmMapAddress : Form
    {
        #region Event : MapSetupComplete

        /// <summary>
        /// Raised through OnMapSetupComplete, which MapSetupedComplete calls.
        /// </summary>
        public event EventHandler MapSetupComplete;
        /// <summary>
        /// Passes a null EventArgs, so handlers must not read the event arguments.
        /// </summary>
        private void OnMapSetupComplete()
        {
            if (MapSetupComplete != null) MapSetupComplete(this, null);
        }

        #endregion

        #region Event : MapLoadComplete

        /// <summary>
        /// Raised once per page load from MapLoadedComplete, after the Yahoo resize and before the
        /// initial marker is placed.
        /// </summary>
        public event EventHandler MapLoadComplete;
        private void OnMapLoadComplete()
        {
            if (MapLoadComplete != null) MapLoadComplete(this, null);
        }

        #endregion

        /// <summary>
        /// Set to true when the geocoding request returns nothing or the reply cannot be parsed,
        /// and reset to false only when a selection is confirmed in btnSelect_Click.
        /// </summary>
        public bool AnyAPIError = false;

        #region Init

        /// <summary>
        /// Guards MapLoadedComplete and DoSize; ReLoadMap sets it back to false so the next page
        /// load runs the completion steps again.
        /// </summary>
        bool isMapLoadComplete = false;

        /// <summary>
        /// Part of the generated page and script file names; the constructor replaces it with a
        /// per-provider value before Init runs.
        /// </summary>
        string MapVer = "2.0.0";
        /// <summary>
        /// Full path of the HTML page that ReLoadMap writes and then navigates to.
        /// </summary>
        string MapFullFileName = "";
        /// <summary>
        /// File where btnSearch_Click stores each raw geocoding reply; the same name is used for
        /// both providers.
        /// </summary>
        string MapXmlName = "";

        /// <summary>
        /// Provider, start position, zoom and app id; SaveCurrentMapConfig can write the page's
        /// current zoom and map type back into it.
        /// </summary>
        YMapConfig MapConfig = new YMapConfig();

        /// <summary>
        /// True when the caller passed either a start latitude or a start longitude, as opposed to
        /// the config's start values.
        /// </summary>
        public bool HaveInitLatLon = false;
        /// <summary>
        /// Set only by btnSelect_Click just before closing, so a caller can tell a confirmed choice
        /// from a plain close.
        /// </summary>
        public bool isSelected = false;
        /// <summary>
        /// Stored as text; DoMarkerClicked overwrites both coordinates with the marker position
        /// read from the page script.
        /// </summary>
        public string SelectedLat = "";
        public string SelectedLon = "";

        /// <summary>
        /// Selection mode: it decides which panel rows are visible, how the browser is sized, what
        /// a double-click does and what btnSelect_Click requires.
        /// </summary>
        MapSelectMode GpsPosMust = MapSelectMode.AddressAndGps;

        bool isDebugMode = false;
        /// <summary>
        /// Collects script text for debugging; the marker and line methods write to their own local
        /// writers instead.
        /// </summary>
        StringWriter SysDebug = new StringWriter();
        /// <summary>
        /// Script log path built in Init; lines are appended to it only when isDebugMode is true.
        /// </summary>
        string DebugFile = "";
        /// <summary>
        /// Passed to MapCorecs.MakeMap when the page is generated.
        /// </summary>
        int DescSpace = 0;

        #endregion

        #region New

        /// <summary>
        /// Empty start coordinates fall back to the config's StartLat and StartLon, and
        /// HaveInitLatLon records whether either one was given.
        /// </summary>
        public FrmMapAddress(YMapConfig m_MapConfig, string m_Title, MapSelectMode m_GpsPosMust, string m_SelectedLat = "", string m_SelectedLon = "")
        {
            MapConfig = m_MapConfig;
            // An empty app id is replaced with a fixed string, so the Yahoo search URL always
            // carries an appid value.
            if (MapConfig.YahooAppID == "") MapConfig.YahooAppID = "YOUR_YAHOO_APP_ID";

            if (m_SelectedLat == "")
            {
                SelectedLat = m_MapConfig.StartLat.ToString();
            }
            else
            {
                HaveInitLatLon = true;
                SelectedLat = m_SelectedLat;
            }

            if (m_SelectedLon == "")
            {
                SelectedLon = m_MapConfig.StartLon.ToString();
            }
            else
            {
                HaveInitLatLon = true;
                SelectedLon = m_SelectedLon;

            }

            GpsPosMust = m_GpsPosMust;

            // Controls must exist before Init, because Init hides panel rows and sets their texts.
            InitializeComponent();

            // MapVer must be set before Init, which builds the page and log file names from it.
            if (MapConfig.Company == MapCompany.Google)
            {
                MapVer = "3.0.0";
            }
            else if (MapConfig.Company == MapCompany.Yahoo)
            {
                MapVer = "3.7.0";
            }

            // Paint styles for the form; the browser control draws itself.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            Init();

            // Set last, so the title overrides the caption applied from the resources in
            // InitializeComponent.
            this.Text = m_Title;
        }

        #endregion

        #region Init : Graph & Data

        /// <summary>
        /// Builds the file names and hides the panel rows the mode does not use. Example: Google
        /// with version "3.0.0" gives "Google_3_0_0_Search_" plus the mode's text plus ".html" in
        /// the Map folder.
        /// </summary>
        void Init()
        {
            string fPath = iasm.ComputerInfo.GetVELRANIAPath() + @"Map\";
            string fName = MapConfig.Company.ToString() + "_" + MapVer.Replace(".", "_") + "_Search_" + GpsPosMust.ToTrim() + ".html";
            MapFullFileName = fPath + fName;

            DebugFile = fPath + MapConfig.Company.ToString() + "_" + MapVer.Replace(".", "_") + "_Search_" + GpsPosMust.ToTrim() + "script.txt";

            MapXmlName = fPath + "googleSearch.xml";

            // AddressOnly hides only the coordinate row; AddressAndGps keeps all three rows; View
            // changes nothing here.
            if (GpsPosMust == MapSelectMode.AddressOnly)
            {
                this.pic_LatLon.Visible = this.lbl_LatLon.Visible = this.LatLon.Visible = false;
            }
            else if (GpsPosMust == MapSelectMode.GpsPosOnly)
            {
                // GpsPosOnly keeps only the first row, which shows the picked coordinates, and
                // shows the panel at once because no address search is needed before a point can
                // be chosen.
                this.pic_SelPost.Visible = this.lbl_SelPost.Visible = this.SelPost.Visible = false;
                this.pic_LatLon.Visible = this.lbl_LatLon.Visible = this.LatLon.Visible = false;

                // GetIasmResource takes a resource key and a fallback text.
                lbl_SelAddr1.Text = iasm.Module.GetIasmResource("__IAS_0038", "지도 위치");
                SelAddr1.Text = iasm.Module.GetIasmResource("__IAS_0039", "지도에서 위치를 선택 하시기 바랍니다.");

                PanSel.Visible = true;
                btnSelect.Text = iasm.Module.GetIasmResource("__IAS_0040", "현재 좌표 선택");
            }
            else if (GpsPosMust == MapSelectMode.View)
            {

            }
        }
        /// <summary>
        /// Order matters: the scripting object must be set before the page loads, and Resize lays
        /// out the browser before the map is drawn.
        /// </summary>
        private void FrmMapAddress_Load(object sender, EventArgs e)
        {
            // Exposes this form's public methods to the page script as window.external; this is
            // why the class is marked ComVisible.
            m_br.ObjectForScripting = this;

            FrmMapAddress_Resize(null, null);

            ReLoadMap(true);
        }

        private void FrmMapAddress_Shown(object sender, EventArgs e)
        {
        }

        #endregion

        #region Form UI : FrmMapAddress_Resize


        /// <summary>
        /// Lays out the left group, the browser and the bottom panel from the client area. Example:
        /// a height of 600 with an 80-pixel visible panel gives a 520-pixel browser and a panel Top
        /// of 520.
        /// </summary>
        private void FrmMapAddress_Resize(object sender, EventArgs e)
        {
            Rectangle frmRect = this.ClientRectangle;
            {
                // The group is 8 pixels taller than the client area.
                grpLeft.Height = frmRect.Height + 8;
            }

            // View mode fills the whole client area with the map, leaving only a 5-pixel strip at
            // the bottom.
            if (GpsPosMust == MapSelectMode.View)
            {
                m_br.Top = 0;
                m_br.Left = 0;
                m_br.Width = frmRect.Width - m_br.Left;
                m_br.Height = frmRect.Height - m_br.Top * 2 - 5;
            }
            else
            {
                m_br.Top = 0;
                m_br.Left = grpLeft.Width;
                m_br.Width = frmRect.Width - m_br.Left;
                if (PanSel.Visible)
                {
                    // The panel sits below the browser, so the browser gets only the remaining
                    // height.
                    m_br.Height = frmRect.Height - m_br.Top * 2 - PanSel.Height;
                }
                else
                {
                    m_br.Height = frmRect.Height - m_br.Top * 2 - 5;
                }
            }

            // The list stretches down to the result label. Example: a group height of 608 and a
            // 12-pixel label put the label Top at 587 and make the list 608 minus its Top minus 29
            // pixels tall.
            lvSearched.Height = grpLeft.Height - lvSearched.Top - 10 - lblSearchResult.Height - 7;
            lblSearchResult.Top = grpLeft.Height - lblSearchResult.Height - 9;

            PanSel.Left = m_br.Left;
            PanSel.Top = frmRect.Height - PanSel.Height;
            PanSel.Width = m_br.Width;

            // Keeps the select button 4 pixels from the panel's right edge after each resize.
            btnSelect.Left = PanSel.Width - btnSelect.Width - 4;
        }

        /// <summary>
        /// Only while a debugger is attached, the browser's current document text is written to a
        /// fixed file when the form closes.
        /// </summary>
        private void FrmMapAddress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DEBUG 모드일때는 실행시킨다.
            if (System.Diagnostics.Debugger.IsAttached && m_br != null) iasm.File.SaveText(@"c:\FrmMap.html", m_br.DocumentText);
        }


        #endregion

        #region If Google : API Setting


        #region Search

        /// <summary>
        /// Enter in the search box runs the same search as the button.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// Fetches the geocoding reply for the typed text and refills the result list; empty text
        /// does nothing. The button stays disabled while the blocking request runs and is enabled
        /// again on both outcomes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string SearchAddr = txtSearch.Text;
            if (SearchAddr == "") return;
            btnSearch.Enabled = false;

            string TargetURL = "";
            if (MapConfig.Company == MapCompany.Google)
            {
                // Google request asks for XML, with language and region both set from
                // GetLanguageNation.
                TargetURL = "http://maps.google.com/maps/api/geocode/xml?address=" + SearchAddr + "&sensor=false&language=" + iasm.Module.GetLanguageNation() + "&region=" + iasm.Module.GetLanguageNation();
            }
            else if (MapConfig.Company == MapCompany.Yahoo)
            {
                // Yahoo request asks for XML in euc-kr with up to 1000 results.
                TargetURL = "http://kr.open.gugi.yahoo.com/service/poi.php?appid=" + MapConfig.YahooAppID + "&q=" + SearchAddr + "&encoding=euc-kr&output=xml&results=1000";
            }



            // An empty reply is treated as an API error and the list is left unchanged.
            string XML = iasm.Net.GetHttpXML(TargetURL).ToTrim();

            if (XML == "")
            {
                AnyAPIError = true;
                btnSearch.Enabled = true;
            }
            else
            {
                // The raw reply is saved before parsing.
                iasm.File.SaveText(MapXmlName, XML);
                MakeSearchData(XML);
                btnSearch.Enabled = true;
            }
        }


        /// <summary>
        /// Adds one Google result row. The third child is taken as the formatted address and the
        /// first child of geometry as the location, whose first two children are latitude and
        /// longitude. A result that lacks either node is skipped, and AddCnt is counted only for
        /// added rows.
        /// </summary>
        public void AddListItem(XmlNode results, ref int AddCnt)
        {
            XmlNode address = null;
            XmlNode latLon = null;
            XmlNode post = null;

            // Missing children throw here; the catch leaves the nodes null so the check further
            // down skips the result.
            try
            {
                address = results.ChildNodes[2];
                latLon = iasm.Xml.FindNode(results, "geometry").ChildNodes[0];
            }
            catch
            {
            }

            XmlNodeList component_address = results.SelectNodes("address_component");

            // The first address component whose type is postal_code supplies the postal code; a
            // result without one gets an empty postal code column.
            for(int i = 0; i < component_address.Count; ++i)
            {
                XmlNode Type = iasm.Xml.FindNode(component_address[i], "type");

                if (Type != null && Type.InnerText == "postal_code")
                {
                    post = component_address[i].ChildNodes[0];
                    break;
                }
            }

            if (address == null || latLon == null) return;

            // The address text passes through RemoveLeft with a fixed prefix before it is shown.
            string selPost = address.InnerText.RemoveLeft("대한민국 ");
            string Lat = latLon.ChildNodes[0].InnerText;
            string Lon = latLon.ChildNodes[1].InnerText;
            string _post = "";
            if (post != null) _post = post.InnerText;

            AddCnt += 1;
            // Columns are number, postal code, address and "lat,lon"; lvSearched_DoubleClick reads
            // columns 1 to 3 by these positions.
            ListViewItem lv = new ListViewItem((lvSearched.Items.Count + 1).ToString());
            lv.SubItems.Add(_post);
            lv.SubItems.Add(selPost);
            lv.SubItems.Add(Lat + "," + Lon);
            lvSearched.Items.Add(lv);
        }

        /// <summary>
        /// Adds one Yahoo result row from fixed child positions: 1 latitude, 2 longitude, 3
        /// address, 5 city, 6 province, 7 country. The postal code column is always empty for this
        /// provider.
        /// </summary>
        public void AddListItem_Yahoo(XmlNode results, ref int AddCnt)
        {
            XmlNode addr = null;
            XmlNode lat = null;
            XmlNode lon = null;
            XmlNode city = null;
            XmlNode province = null;
            XmlNode country = null;

            try
            {
                lat = results.ChildNodes[1];
                lon = results.ChildNodes[2];
                addr = results.ChildNodes[3];
                city = results.ChildNodes[5];
                province = results.ChildNodes[6];
                country = results.ChildNodes[7];
            }
            catch
            {
            }

            // Only the latitude node is checked; the row is skipped when the item has too few
            // children to supply it.
            if (lat == null) return;

            string Field1 = addr.InnerText.ToTrim();
            // Region text built as country, province and city separated by spaces.
            string Field2 = (country.InnerText + " " + province.InnerText + " " + city.InnerText).ToTrim();

            string selPost = "";
            // selPost starts empty, so this branch runs when the address field is empty, and the
            // region text alone is shown.
            if (selPost == Field1)
            {
                selPost = Field2;
            }
            else
            {
                // When RemoveLeft with the region text shortens the address, the address is used
                // as it is; otherwise the region is put in front of it. Example: region "X Y" with
                // an unchanged address "Z" gives "X Y Z".
                if (Field1.RemoveLeft(Field2).Length != Field1.Length)
                {
                    selPost = Field1;
                }
                else
                {
                    selPost = Field2 + " " + Field1;
                }
            }

            string Lat = lat.InnerText;
            string Lon = lon.InnerText;

            string _post = "";

            AddCnt += 1;
            ListViewItem lv = new ListViewItem((lvSearched.Items.Count + 1).ToString());
            lv.SubItems.Add(_post);
            lv.SubItems.Add(selPost);
            lv.SubItems.Add(Lat + "," + Lon);
            lvSearched.Items.Add(lv);
        }

        /// <summary>
        /// Parses a reply and rebuilds lvSearched. A parse failure leaves DocumentElement null, so
        /// AnyAPIError is set and the old list is kept; otherwise the list is cleared and refilled
        /// according to the provider.
        /// </summary>
        private void MakeSearchData(string xml)
        {
            lblSearchResult.Text = "";

            int AddCnt = 0;

            XmlDocument docResults = new XmlDocument();
            // With no resolver, external entities and DTDs in the reply are not fetched.
            docResults.XmlResolver = null;
            try
            {
                docResults.InnerXml = xml;
            }
            catch
            {
                AnyAPIError = true;
            }


            XmlElement rootElement = docResults.DocumentElement;
            if (rootElement == null)
            {
                AnyAPIError = true;
            }
            else
            {
                lvSearched.Items.Clear();

                if (MapConfig.Company == MapCompany.Google)
                {
                    // Google replies have a status child and one result child per match; only the
                    // result children become rows.
                    for (int i = 0; i < rootElement.ChildNodes.Count; i++)
                    {
                        XmlNode node = rootElement.ChildNodes[i];
                        if (node == null)
                            continue;

                        if (node.Name.ToTrimLower() == "status")
                            continue;

                        if (node.Name.ToTrimLower() == "result")
                        {
                            AddListItem(node, ref AddCnt);
                        }
                    }
                }
                else if (MapConfig.Company == MapCompany.Yahoo)
                {
                    // Yahoo items sit under the root's second child.
                    XmlNode entrys = null;
                    try
                    {
                        entrys = rootElement.ChildNodes[1];
                    }
                    catch
                    {
                    }
                    for (int i = 0; i < entrys.ChildNodes.Count; i++)
                    {
                        XmlNode node = entrys.ChildNodes[i];
                        if (node.Name.ToTrimLower() == "item")
                        {
                            AddListItem_Yahoo(node, ref AddCnt);
                        }
                    }
                }

                // A single result is selected and opened at once, as if it had been
                // double-clicked.
                if (lvSearched.Items.Count == 1)
                {
                    lvSearched.Items[0].Selected = true;
                    lvSearched_DoubleClick(null, null);
                }

                // The count text is set only when iasm.Language is empty; otherwise the label
                // stays blank after being cleared above.
                if (iasm.Language == "")
                {
                    if (AddCnt > 0)
                    {
                        lblSearchResult.Text = "총" + AddCnt.ToString() + "개의 결과가 있습니다.";
                    }
                    else
                    {
                        lblSearchResult.Text = "검색 결과가 없습니다.";
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Map API

        /// <summary>
        /// Removes all markers first and then all lines, each by asking the page for its list.
        /// </summary>
        public void Clear()
        {
            RemoveAllMarkers();
            RemoveAllLines();
        }

        /// <summary>
        /// Failures such as the page not being loaded are swallowed, so calls made too early do
        /// nothing.
        /// </summary>
        public void SetCenter(double Lat, double Lon)
        {
            try
            {
                m_br.Document.InvokeScript("setCenter", new object[] { Lat, Lon });
            }
            catch { }
        }

        /// <summary>
        /// Despite its name this overload changes only the zoom level, through the page's setZoom.
        /// </summary>
        public void SetCenter(int Zoom)
        {
            try
            {
                m_br.Document.InvokeScript("setZoom", new object[] { Zoom });
            }
            catch { }
        }

        /// <summary>
        /// Centering and zooming are tried separately, so a failed center still lets the zoom run;
        /// a zoom of 0 or less keeps the current zoom.
        /// </summary>
        public void ZoomAndCenter(double Lat, double Lon, int Zoom)
        {
            try
            {
                m_br.Document.InvokeScript("setCenter", new object[] { Lat, Lon });
            }
            catch { }
            if (Zoom > 0)
            {

                try
                {
                    m_br.Document.InvokeScript("setZoom", new object[] { Zoom });
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the page's map settings split on "|@|", or null before a document exists;
        /// SaveCurrentMapConfig reads index 2 as zoom and index 3 as the map type name.
        /// </summary>
        public string[] GetCenter()
        {
            if (m_br.Document == null) return null;

            string RetValue = m_br.Document.InvokeScript("GetMapConfig").ToString();
            string[] RetAry = RetValue.Split("|@|");
            return RetAry;
        }

        #region Marker

        /// <summary>
        /// Group and key are trimmed and lowercased on every marker call, so differently cased ids
        /// address the same marker.
        /// </summary>
        public bool HaveMarker(string GroupID, string Key)
        {
            return m_br.Document.InvokeScript("haveMarker", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() }).ToBool() == true;
        }

        /// <summary>
        /// The page returns "lat,lon" or an empty string. Example: "37.5,127.0" gives [37.5,
        /// 127.0]; an empty string gives null.
        /// </summary>
        public double[] GetMarkerPosition(string GroupID, string Key)
        {
            string RetValue = (string)m_br.Document.InvokeScript("GetMarkerPosition", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() });

            if (RetValue.ToTrim() == "") return null;

            string[] CLon = RetValue.Split(",");
            double[] RetAry = new double[2];
            RetAry[0] = CLon[0].ToDouble();
            RetAry[1] = CLon[1].ToDouble();

            return RetAry;
        }

        public void RemoveMarker(string GroupID, string Key)
        {
            m_br.Document.InvokeScript("removeMarker", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() });
        }

        /// <summary>
        /// Returns null when the script call fails or yields nothing; otherwise the list is passed
        /// through RemoveRight with "|@|" and split on that separator.
        /// </summary>
        public string[] GetAllMarkers()
        {
            string Value = null;

            try
            {
                Value = (string)m_br.Document.InvokeScript("GetAllMarkers");
            }
            catch
            { }

            if (Value == null) return null;

            return Value.RemoveRight("|@|").Split("|@|");
        }

        /// <summary>
        /// Each entry is expected as "group@key". Example: "search@result" removes marker "result"
        /// in group "search"; entries without "@" are skipped.
        /// </summary>
        public void RemoveAllMarkers()
        {
            string[] AllMarkers = GetAllMarkers();
            // An empty first entry is taken to mean the page has no markers.
            if (AllMarkers == null || AllMarkers[0] == "") return;

            for (int i = 0; i < AllMarkers.Length; ++i)
            {

                string[] Key = AllMarkers[i].Split("@");
                if (Key.Length < 2) continue;

                RemoveMarker(Key[0], Key[1]);
            }
        }

        /// <summary>
        /// Adds a marker through the page's makeMarker. The Google call passes 17 arguments; the
        /// Yahoo call adds YAHOO_DESC_HTML as an 18th. The StringWriter only builds a readable copy
        /// of the call for the debug log.
        /// </summary>
        public void MakeMarker(string GroupID, string Key, double Lat, double Lon, bool MoveToMarker, string onOverHtml, string ImageURL, int IMGWIDTH, string DescHtmlTable = "", int DataAreaWidth = 0, int DataAreaHeight = 0, MapDescShowMode ClickMode = MapDescShowMode.AlwaysShow, MapDescDirect Direct = MapDescDirect.DOWN, bool Visibles = true, bool CanDragMarker = false, string YAHOO_DESC_HTML = "")
        {
            // The Yahoo image path has its backslashes doubled.
            if (MapConfig.Company == MapCompany.Yahoo) ImageURL = ImageURL.Replace("\\", "\\\\");
            string SetOnOverHTML = "";
            bool isSilverMap = false;

            StringWriter sw = new StringWriter();
            if (MapConfig.Company == MapCompany.Google)
            {
                SetOnOverHTML = onOverHtml;

                // DEBUG
                sw.Write("makeMarker(");
                sw.Write("'" + ExtensionString.ToTrimLower(GroupID) + "',");
                sw.Write("'" + ExtensionString.ToTrimLower(Key) + "',");
                sw.Write(Lat.ToDouble().ToString() + ",");
                sw.Write(Lon.ToDouble().ToString() + ",");
                sw.Write("'" + SetOnOverHTML.ToTrim().ToUTF8() + "',");
                sw.Write(MoveToMarker.ToTrimLower() + ",");
                sw.Write("'" + onOverHtml.ToTrim().ToUTF8() + "',");
                sw.Write("'" + ImageURL + "',");
                sw.Write(IMGWIDTH.ToString() + ",");
                sw.Write("'" + DescHtmlTable.ToTrim().ToUTF8() + "',");
                sw.Write("'" + Key.ToTrimLower() + "',");
                sw.Write(DataAreaWidth.ToString() + ",");
                sw.Write(DataAreaHeight.ToString() + ",");
                sw.Write(((int)ClickMode).ToString() + ",");
                sw.Write(((int)Direct).ToString() + ",");
                sw.Write(Visibles.ToTrimLower() + ",");
                sw.Write(isSilverMap.ToTrimLower() + ",");
                sw.Write(CanDragMarker.ToTrimLower() ?? "");
                sw.Write(");");



                m_br.Document.InvokeScript("makeMarker", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), Lat.ToDouble(), Lon.ToDouble(), SetOnOverHTML.ToTrim().ToUTF8(), MoveToMarker, onOverHtml.ToTrim().ToUTF8(), ImageURL, IMGWIDTH, DescHtmlTable.ToTrim().ToUTF8(), DataAreaWidth, DataAreaHeight, (int)ClickMode, (int)Direct, Visibles, isSilverMap, CanDragMarker });
            }
            else if (MapConfig.Company == MapCompany.Yahoo)
            {
                SetOnOverHTML = onOverHtml;

                // DEBUG
                sw.Write("makeMarker(");
                sw.Write("\"" + ExtensionString.ToTrimLower(GroupID) + "\",");
                sw.Write("\"" + ExtensionString.ToTrimLower(Key) + "\",");
                sw.Write(Lat.ToTrimLower() + ",");
                sw.Write(Lon.ToTrimLower() + ",");
                sw.Write("\"" + SetOnOverHTML.ToTrim().ToUTF8() + "\",");
                sw.Write(MoveToMarker.ToTrimLower() + ",");
                sw.Write("\"" + onOverHtml.ToTrim().ToUTF8() + "\",");
                sw.Write("\"" + ImageURL + "\",");
                sw.Write(IMGWIDTH.ToString() + ",");
                sw.Write("\"" + DescHtmlTable.ToTrim().ToUTF8() + "\",");
                sw.Write(DataAreaWidth.ToString() + ",");
                sw.Write(DataAreaHeight.ToString() + ",");
                sw.Write(((int)ClickMode).ToString() + ",");
                sw.Write(((int)Direct).ToString() + ",");
                sw.Write(Visibles.ToTrimLower() + ",");
                sw.Write(isSilverMap.ToTrimLower() + ",");
                sw.Write(CanDragMarker.ToTrimLower() + ",");
                sw.Write("\"" + YAHOO_DESC_HTML.ToTrim().ToUTF8() + "\"");
                sw.WriteLine(");");

                m_br.Document.InvokeScript("makeMarker", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), Lat.ToDouble(), Lon.ToDouble(), SetOnOverHTML.ToTrim().ToUTF8(), MoveToMarker, onOverHtml.ToTrim().ToUTF8(), ImageURL, IMGWIDTH, DescHtmlTable.ToTrim().ToUTF8(), DataAreaWidth, DataAreaHeight, (int)ClickMode, (int)Direct, Visibles, isSilverMap, CanDragMarker, YAHOO_DESC_HTML });
            }

            // The script text is appended only when isDebugMode is true.
            if (isDebugMode) iasm.File.AppendLine(DebugFile, sw.ToString());
        }

        /// <summary>
        /// Changes the side on which a marker's description is shown.
        /// </summary>
        public void MakeMarkerDirect(string GroupID, string Key, MapDescDirect Direct)
        {
            m_br.Document.InvokeScript("makeMarkerDirect", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), (int)Direct });
        }

        /// <summary>
        /// Replaces a marker's description HTML and logs the call the same way as MakeMarker.
        /// </summary>
        public void MakeMarkerDesc(string GroupID, string Key, string Contents)
        {
            m_br.Document.InvokeScript("makeMarkerDesc", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), Contents.ToTrim().ToUTF8() });


            // DEBUG
            StringWriter sw = new StringWriter();
            sw.Write("makeMarkerDesc(");
            sw.Write("\"" + GroupID.ToTrimLower() + "\",");
            sw.Write("\"" + Key.ToTrimLower() + "\",");
            sw.Write("\"" + Contents.ToTrim().ToUTF8() + "\"");
            sw.WriteLine(");");

            if (isDebugMode) iasm.File.AppendLine(DebugFile, sw.ToString());
        }

        /// <summary>
        /// Resizes a marker's description box and, when new contents are given, replaces them
        /// through MakeMarkerDesc afterwards.
        /// </summary>
        public void MakeMarkerDescSize(string GroupID, string Key, int nWidth, int nHeight, string newContents = "")
        {
            m_br.Document.InvokeScript("makeMarkerDescSize", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), nWidth, nHeight });

            if (newContents != "") MakeMarkerDesc(GroupID, Key, newContents);
        }

        public void MakeMarkerChange(string GroupID, string Key, string DescHtmlTable, string ImageURL, int ImageWidth, bool MoveToMarker = false)
        {
            m_br.Document.InvokeScript("makeMarkerChange", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), DescHtmlTable.ToTrim().ToUTF8(), ImageURL, ImageWidth, MoveToMarker });
        }

        /// <summary>
        /// Moves an existing marker; MoveToMarker is passed on to the script unchanged.
        /// </summary>
        public void MakeMarkerMove(string GroupID, string Key, double Lat, double Lon, bool MoveToMarker = false)
        {
            m_br.Document.InvokeScript("makeMarkerMove", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower(), Lat, Lon, MoveToMarker });
        }

        /// <summary>
        /// Reads the marker's position from the page and makes it the current selection; nothing
        /// happens when the page returns no position. In GpsPosOnly mode both labels and
        /// Select_LatLon are updated at once; in other modes the position is taken only after an
        /// address has been picked from the list.
        /// </summary>
        public void DoMarkerClicked(string GroupID, string Key, int Button, int m_X, int m_Y)
        {
            double[] Pos = GetMarkerPosition(GroupID, Key);
            if (Pos == null) return;

            if (GpsPosMust == MapSelectMode.GpsPosOnly)
            {
                SelectedLat = Pos[0].ToString();
                SelectedLon = Pos[1].ToString();

                SelAddr1.Text = "| " + iasm.Module.GetIasmResource("__IAS_0041", "위도") + SelectedLat + ",  " + iasm.Module.GetIasmResource("__IAS_0042", "경도") + SelectedLon;

                Select_LatLon = SelectedLat + "," + SelectedLon;

                // Shown with eight decimals. Example: 37.5 becomes "37.50000000".
                LatLon.Text = "| " + iasm.Module.GetIasmResource("__IAS_0041", "위도") + Pos[0].ToDouble().ToString("0.00000000") + ",  " + iasm.Module.GetIasmResource("__IAS_0042", "경도") + Pos[1].ToDouble().ToString("0.00000000");
            }
            else
            {
                if (Select_SelAddr1 != "")
                {
                    SelectedLat = Pos[0].ToString();
                    SelectedLon = Pos[1].ToString();

                    Select_LatLon = SelectedLat + "," + SelectedLon;

                    DisplaySelect();
                }
            }

        }
        #endregion

        #region Line

        /// <summary>
        /// Draws a line between two points; StartLatLon and EndLatLon each need at least two items,
        /// latitude first and longitude second.
        /// </summary>
        public void DrawLines(string GroupID, string Key, string LineColor, int LineBoeder, float Alpha, string StartLabel, string EndLabel, double[] StartLatLon, double[] EndLatLon)
        {
            object[] args = new object[11];
            args[0] = ExtensionString.ToTrimLower(GroupID);
            args[1] = ExtensionString.ToTrimLower(Key);
            args[2] = LineColor;
            args[3] = LineBoeder;
            args[4] = Alpha;
            args[5] = StartLabel;
            args[6] = EndLabel;
            args[7] = StartLatLon[0];
            args[8] = StartLatLon[1];
            args[9] = EndLatLon[0];
            args[10] = EndLatLon[1];

            m_br.Document.InvokeScript("drawLines", args);



            // DEBUG
            StringWriter sw = new StringWriter();
            sw.Write("drawLines(");
            sw.Write("\"" + GroupID.ToTrimLower() + "\",");
            sw.Write("\"" + Key.ToTrimLower() + "\",");
            sw.Write("\"" + LineColor.ToTrimLower() + "\",");
            sw.Write(LineBoeder.ToTrimLower() + ",");
            sw.Write(Alpha.ToTrimLower() + ",");
            sw.Write("\"" + StartLabel.ToTrim().ToUTF8() + "\",");
            sw.Write("\"" + EndLabel.ToTrim().ToUTF8() + "\",");
            sw.Write(StartLatLon[0].ToTrimLower() + ",");
            sw.Write(StartLatLon[1].ToTrimLower() + ",");
            sw.Write(EndLatLon[0].ToTrimLower() + ",");
            sw.Write(EndLatLon[1].ToTrimLower() ?? "");
            sw.WriteLine(");");

            if (isDebugMode) iasm.File.AppendLine(DebugFile, sw.ToString());
        }

        public void RemoveLines(string GroupID, string Key)
        {
            m_br.Document.InvokeScript("removeLines", new object[] { GroupID.ToTrimLower(), Key.ToTrimLower() });
        }

        /// <summary>
        /// Same "|@|" list format as GetAllMarkers.
        /// </summary>
        public string[] GetAllLines()
        {
            string Value = (string)m_br.Document.InvokeScript("GetAllLines");
            return Value.RemoveRight("|@|").Split("|@|");
        }

        /// <summary>
        /// Entries are split on "@" into group and key as in RemoveAllMarkers.
        /// </summary>
        public void RemoveAllLines()
        {
            string[] AllLines = GetAllLines();
            if (AllLines == null || AllLines[0] == "") return;

            for (int i = 0; i < AllLines.Length; ++i)
            {

                string[] Key = AllLines[i].Split("@");
                if (Key.Length < 2) continue;

                RemoveLines(Key[0], Key[1]);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Result fields read by the caller after the form closes: "lat,lon", postal code, picked
        /// address and detail address typed by the user.
        /// </summary>
        public string Select_LatLon = "";
        public string Select_SelPost = "";
        public string Select_SelAddr1 = "";
        public string Select_SelAddr2 = "";

        /// <summary>
        /// Coordinates of the last list row opened; btnSelect_Click uses them when no marker
        /// position has been taken.
        /// </summary>
        public string LastSelectLatLon = "";

        #region Search ListView Function

        /// <summary>
        /// Opens the selected result row: it clears the map, centers it on the row's "lat,lon"
        /// column and places a draggable marker there. The marker must exist before
        /// DoMarkerClicked, which reads its position back from the page.
        /// </summary>
        private void lvSearched_DoubleClick(object sender, EventArgs e)
        {
            if (lvSearched.SelectedItems == null || lvSearched.SelectedItems.Count < 1) return;

            ListViewItem item = lvSearched.SelectedItems[0];
            string[] LatLon = item.SubItems[3].Text.Split(",");
            string Clipboard = "";

            // Rows whose coordinate column has no comma are ignored.
            if (LatLon.Length < 2) return;

            if (GpsPosMust == MapSelectMode.GpsPosOnly)
            {
                Clear();

                SetCenter(LatLon[0].ToDouble(), LatLon[1].ToDouble());
                LastSelectLatLon = LatLon[0] + "," + LatLon[1];

                // In GpsPosOnly mode the marker is labeled with the form title; in other modes
                // with the picked address.
                Clipboard = this.Text;
            }
            else
            {
                Select_SelPost = item.SubItems[1].Text;
                Select_SelAddr1 = item.SubItems[2].Text;
                Select_SelAddr2 = "";
                // Picking a new row clears the detail address and the taken coordinates, so the
                // user must confirm the position again.
                Select_LatLon = "";

                Clipboard = item.SubItems[2].Text;

                Clear();
                SetCenter(LatLon[0].ToDouble(), LatLon[1].ToDouble());
                LastSelectLatLon = LatLon[0] + "," + LatLon[1];

                #region
                DisplaySelect();

                // The panel is shown and the layout is redone, so the browser shrinks to make room
                // for it.
                PanSel.Visible = true;
                SelAddr2.Focus();
                FrmMapAddress_Resize(null, null);
                #endregion
            }


            // The label text is HTML-encoded before it is put into the marker description.
            MakeMarker("Search", "Result", LatLon[0].ToDouble(), LatLon[1].ToDouble(), true, "", iasm.Module.AppPath() + @"Data\markers.png", 160, MapCorecs.MakeMapDesc(160, 50, global::System.Net.WebUtility.HtmlEncode(Clipboard)), 160, 50, MapDescShowMode.AlwaysShow, MapDescDirect.DOWN, true, true);

            DoMarkerClicked("Search", "Result", 0, 0, 0);
        }



        /// <summary>
        /// Fills the panel's rows from the Select_ fields. Without a picked address it shows a
        /// prompt and hides the detail box; otherwise it shows postal code and address, places the
        /// detail box to the right of the address label, and shows the coordinates once they are
        /// set.
        /// </summary>
        private void DisplaySelect()
        {
            if (Select_SelAddr1 == "")
            {
                SelPost.Text = "";
                SelAddr1.Text = "| " + iasm.Module.GetIasmResource("__IAS_0044", "검색목록을 더블클릭하세요.");
                SelAddr2.Visible = false;
            }
            else
            {
                SelPost.Text = "| " + Select_SelPost;
                SelAddr1.Text = "| " + Select_SelAddr1;

                SelAddr2.Left = SelAddr1.Left + SelAddr1.Width + 10;
                SelAddr2.Visible = true;

                if (Select_LatLon == "")
                {
                    LatLon.Text = "| " + iasm.Module.GetIasmResource("__IAS_0045", "지도에서 정확한 위치를 선택하세요.");
                }
                else
                {
                    // A value without a comma falls back to the prompt text.
                    string[] LatLonAry = Select_LatLon.Split(",");
                    if (LatLonAry.Length < 2)
                    {
                        LatLon.Text = "| " + iasm.Module.GetIasmResource("__IAS_0045", "지도에서 정확한 위치를 선택하세요.");
                        return;
                    }

                    LatLon.Text = "| " + iasm.Module.GetIasmResource("__IAS_0041", "위도") + LatLonAry[0].ToDouble().ToString("0.00000000") + ",  " + iasm.Module.GetIasmResource("__IAS_0042", "경도") + LatLonAry[1].ToDouble().ToString("0.00000000");
                }
            }
        }

        #endregion

        public void ReLoadMap()
        {
            ReLoadMap(false);
        }

        /// <summary>
        /// Regenerates the page file and navigates to it. Navigation is allowed only during this
        /// call and is blocked again afterwards, so the map page cannot move away by itself.
        /// </summary>
        public void ReLoadMap(bool FirstInit)
        {
            // Reset so that MapLoadedComplete runs again for the new page.
            isMapLoadComplete = false;
            MapCorecs.MakeMap(MapFullFileName, MapConfig, DescSpace, isDebugMode, true);
            m_br.AllowNavigation = true;
            m_br.Navigate(MapFullFileName);
            iasm.DoEvents();
            m_br.AllowNavigation = false;
        }

        public void MapSetupedComplete()
        {
            OnMapSetupComplete();
        }

        /// <summary>
        /// Runs once per loaded page: resizes the Yahoo map, raises MapLoadComplete and, in
        /// GpsPosOnly or View mode, places the start marker at SelectedLat and SelectedLon.
        /// </summary>
        public void MapLoadedComplete()
        {
            if (isMapLoadComplete) return;
            isMapLoadComplete = true;

            if (MapConfig.Company == MapCompany.Yahoo) DoSize(true);

            OnMapLoadComplete();

            if (GpsPosMust == MapSelectMode.GpsPosOnly)
            {

                // The start marker can be dragged, and DoMarkerClicked takes its position as the
                // initial selection.
                MakeMarker("Search", "Result", SelectedLat.ToDouble(), SelectedLon.ToDouble(), true, "", iasm.Module.AppPath() + @"Data\markers.png", 160, MapCorecs.MakeMapDesc(160, 50, this.Text), 160, 50, MapDescShowMode.AlwaysShow, MapDescDirect.DOWN, true, true);

                DoMarkerClicked("Search", "Result", 0, 0, 0);
            }
            else if (GpsPosMust == MapSelectMode.View)
            {
                // In View mode the marker uses a different image and cannot be dragged.
                MakeMarker("Search", "Result", SelectedLat.ToDouble(), SelectedLon.ToDouble(), true, "", iasm.Module.AppPath() + @"Data\markers_view.png", 160, MapCorecs.MakeMapDesc(160, 50, this.Text), 160, 50, MapDescShowMode.AlwaysShow, MapDescDirect.DOWN, true, false);
            }
        }

        /// <summary>
        /// Except in GpsPosOnly mode, a picked address and a detail address are required. When
        /// coordinates are needed but none were taken, the last opened row's coordinates are used;
        /// isSelected is then set and the form is closed.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (GpsPosMust != MapSelectMode.GpsPosOnly && Select_SelAddr1 == "")
            {
                MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0046", "주소검색이 되지 않았습니다.\n주소 검색후 목록을 더블 클릭하시기 바랍니다."), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else if (GpsPosMust != MapSelectMode.GpsPosOnly && SelAddr2.Text == "")
            {
                MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0047", "상세 주소를 입력하세요."), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SelAddr2.Focus();
            }
            else
            {
                if (GpsPosMust != MapSelectMode.AddressOnly && Select_LatLon == "")
                {
                    Select_LatLon = LastSelectLatLon;
                }

                Select_SelAddr2 = SelAddr2.Text;

                AnyAPIError = false;

                this.isSelected = true;
                this.Close();
            }
        }

        private void SelAddr2_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter, which confirms the selection.
            if (e.KeyValue == 13)
            {
                btnSelect_Click(null, null);
            }
        }


        private void m_br_Resize(object sender, EventArgs e)
        {
            DoSize(false);
        }

        /// <summary>
        /// Sends the browser size to the Yahoo map script; it does nothing before the map has
        /// loaded or for Google.
        /// </summary>
        void DoSize(bool isInit)
        {
            if (!isMapLoadComplete) return;

            if (MapConfig.Company == MapCompany.Yahoo)
            {
                #region MapCompany.Yahoo
                if (m_br.Document != null)
                {
                    m_br.Document.InvokeScript("DoSize", new object[] { m_br.Width, m_br.Height, isInit });
                }
                #endregion
            }
        }
        /// <summary>
        /// 현재의 지도 설정을 기록한다.
        /// </summary>
        public void SaveCurrentMapConfig(YMapConfig mapConfig = null)
        {

            #region IF BREAK RETURN
            if (m_br == null || m_br.Document == null) return;

            string RetValue = "";
            try
            {
                RetValue = m_br.Document.InvokeScript("GetMapConfig").ToString();
            }
            catch
            {
                return;
            }

            string[] RetAry = RetValue.Split("|@|");

            // Fewer than four parts means the page did not return its settings, so nothing is
            // written.
            if (RetAry.Length < 4) return; // 정상적인 값이 되지 않은 경우
            #endregion

            #region SAVE
            // Writes zoom and map type into the given config, or into this form's own config when
            // none is given. For Google a zoom of 0 or less becomes 16.
            if (MapConfig.Company == MapCompany.Google)
            {
                if (mapConfig != null)
                {
                    mapConfig.StartZoom = RetAry[2].ToInteger();
                    if (mapConfig.StartZoom <= 0) mapConfig.StartZoom = 16;
                    mapConfig.FromG30MapName(RetAry[3], true);
                }
                else
                {
                    MapConfig.StartZoom = RetAry[2].ToInteger();
                    if (MapConfig.StartZoom <= 0) MapConfig.StartZoom = 16;
                    MapConfig.FromG30MapName(RetAry[3], true);
                }
            }
            else if (MapConfig.Company == MapCompany.Yahoo)
            {
                if (mapConfig != null)
                {
                    mapConfig.YahooStartZoom = RetAry[2].ToInteger();
                    if (mapConfig.StartZoom <= 0) mapConfig.StartZoom = 16;
                    mapConfig.FromY27MapName(RetAry[3], true);
                }
                else
                {
                    MapConfig.YahooStartZoom = RetAry[2].ToInteger();
                    if (MapConfig.StartZoom <= 0) MapConfig.StartZoom = 16;
                    MapConfig.FromY27MapName(RetAry[3], true);
                }
            }
            #endregion
        }

        /// <summary>
        /// btnClose is also the CancelButton, so Escape closes the form the same way and isSelected
        /// stays false.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
