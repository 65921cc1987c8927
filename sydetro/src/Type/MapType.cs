/*
 * YMapConfig is a serializable map setup: provider choice, app keys, start position and zoom,
 * address fields, and the current YMapType. Its four methods turn MapType into and out of two name
 * sets, ROADMAP/SATELLITE/HYBRID/TERRAIN and the YAHOO_MAP_* names, so one stored type can feed
 * either form. GMarkerData, GPolyLines and GEncPolyLines are serializable records for markers,
 * two-point lines and encoded polylines, with coordinates kept as strings.
 */
using System;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class YMapConfig
    {
		/// <summary>
		/// Company starts as Google while SelectedCompany starts as None. StartZoom and
		/// YahooStartZoom are separate start zoom levels.
		/// </summary>
		public MapCompany Company = MapCompany.Google;
        public MapCompany SelectedCompany = MapCompany.None;
        public string YahooAppID = "YOUR_YAHOO_APP_ID";
        public string AppID = "YOUR_GOOGLE_MAPS_API_KEY";
        /// <summary>
        /// Coordinates are stored as text, so readers must parse them.
        /// </summary>
        public string StartLat = "37.3942527";
        public string StartLon = "126.9568209";
        public YMapType MapType = YMapType.YAHOO_MAP_REG;
        public int StartZoom = 15;
        public int YahooStartZoom = 2;
        public string StartLatLon;
        public string Post;
        public string Address1;
        public string Address2;
        public int GMT;


        /// <summary>
        /// Maps REG, SAT, HYB and PSY to ROADMAP, SATELLITE, HYBRID and TERRAIN; any other MapType
        /// gives an empty string. isSearch does not affect the result.
        /// </summary>
        public string ToG30MapName(bool isSearch = false)
        {
            string MapNameEx = "";

            YMapType mapTypeEx = MapType;

            if (mapTypeEx == YMapType.YAHOO_MAP_REG)
            {
                MapNameEx = "ROADMAP";
            }
            else if (mapTypeEx == YMapType.YAHOO_MAP_SAT)
            {
                MapNameEx = "SATELLITE";
            }
            else if (mapTypeEx == YMapType.YAHOO_MAP_HYB)
            {
                MapNameEx = "HYBRID";
            }
            else if (mapTypeEx == YMapType.YAHOO_MAP_PSY)
            {
                MapNameEx = "TERRAIN";
            }

            return MapNameEx;
        }

        /// <summary>
        /// Compares the name, after ExtensionObject.ToTrimUpper, with the four names. A name that
        /// matches none leaves MapType as it was, unlike FromY27MapName, which falls back to REG.
        /// Both isSearch branches assign the same type, so the flag does not change the outcome.
        /// </summary>
        public void FromG30MapName(string MapName,bool isSearch = false)
        {
            MapName = ExtensionObject.ToTrimUpper(MapName);
            if (MapName == "ROADMAP")
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_REG;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_REG;
                }
            }
            else if (MapName == "SATELLITE")
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_SAT;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_SAT;
                }
            }
            else if (MapName == "HYBRID")
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_HYB;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_HYB;
                }
            }
            else if (MapName == "TERRAIN")
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_PSY;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_PSY;
                }
            }
        }

        /// <summary>
        /// Writes REG, SAT and HYB as YAHOO_MAP_REG, YAHOO_MAP_SAT and YAHOO_MAP_HYB. PSY is also
        /// written as YAHOO_MAP_REG, so a PSY type read back through FromY27MapName becomes REG.
        /// Other values give an empty string.
        /// </summary>
        public string ToY27MapName(bool isSearch = false)
        {
            string MapNameEx = "";

            YMapType mapTypeEx = this.MapType;

            if (mapTypeEx == YMapType.YAHOO_MAP_REG)
            {
                MapNameEx = "YAHOO_MAP_REG";
            }
            else if (mapTypeEx == YMapType.YAHOO_MAP_SAT)
            {
                MapNameEx = "YAHOO_MAP_SAT";
            }
            else if (mapTypeEx == YMapType.YAHOO_MAP_HYB)
            {
                MapNameEx = "YAHOO_MAP_HYB";
            }
            else if (mapTypeEx == YMapType.YAHOO_MAP_PSY)
            {
                MapNameEx = "YAHOO_MAP_REG";
            }

            return MapNameEx;
        }

        /// <summary>
        /// Accepts a short and a long form for each type; YAHOO_SAT and YAHOO_MAP_SAT both give
        /// SAT. Every branch assigns MapType, and any other name, including an empty one, sets REG,
        /// so a call always overwrites the current type.
        /// </summary>
        public void FromY27MapName(string MapName,bool isSearch = false)
        {
            MapName = ExtensionObject.ToTrimUpper(MapName);
            if (MapName == "YAHOO_MAP" || MapName == "YAHOO_MAP_REG")
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_REG;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_REG;
                }
            }
            else if (MapName == "YAHOO_SAT" || MapName == "YAHOO_MAP_SAT" )
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_SAT;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_SAT;
                }
            }
            else if (MapName == "YAHOO_HYB" || MapName == "YAHOO_MAP_HYB" )
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_HYB;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_HYB;
                }
            }
            else
            {
                if (isSearch)
                {
                    this.MapType = YMapType.YAHOO_MAP_REG;
                }
                else
                {
                    this.MapType = YMapType.YAHOO_MAP_REG;
                }
            }
        }
    }

    /// <summary>
    /// Position and image size are strings. Visible defaults to true, and Type1 to Type5 default to
    /// empty.
    /// </summary>
    [Serializable]
    public class GMarkerData
    {
        public string Key;
        public string Lat;
        public string Lon;
        public string MarkerLabel = "";
        public string ClickHtml = "";
        public string imgUrl = "";
        public string imgWidth = "";
        public string imgHeight = "";
        public bool Visible = true;
        public string Type1 = "";
        public string Type2 = "";
        public string Type3 = "";
        public string Type4 = "";
        public string Type5 = "";
    }

    /// <summary>
    /// One straight segment from (sLat, sLon) to (eLat, eLon); Width defaults to 1 and Alpha to 1f.
    /// </summary>
    [Serializable]
    public class GPolyLines
    {
        public string Key;
        public string sLat;
        public string sLon;
        public string eLat;
        public string eLon;
        public string LineColor;
        public int Width = 1;
        public float Alpha = 1f;
    }

    /// <summary>
    /// Holds a polyline as encoded point and level strings instead of coordinate pairs. Width,
    /// zoomFactor and numLevels default to 10, 32 and 4.
    /// </summary>
    [Serializable]
    public class GEncPolyLines
    {
        public string Key;
        public string encodedPoints;
        public string encodedLevels;
        public string LineColor;
        public int Width = 10;
        public int zoomFactor = 32;
        public int numLevels = 4;
    }

}
