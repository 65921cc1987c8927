/*
 * Writes a complete HTML page with embedded JavaScript to MapFullFileName. The page is built for
 * the Google or the Yahoo map service, chosen by MapConfig.Company. MakeMap assembles the page
 * line by line in a StringWriter, splicing in the start point, start zoom, map type and the
 * DescSpace gap, and then passes the text to iasm.File.SaveText. The generated page keeps markers,
 * description boxes and lines in script objects keyed by GroupID + '@' + Key. It exposes functions
 * such as makeMarker, drawLines and GetMapConfig for the host to call, and it reports map loads
 * and marker clicks back through window.external. MakeMapDesc works apart from MakeMap and returns
 * a marker description box as an HTML table string.
 */
using sydetro.Type;

using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace sydetro.Win.Tool.Map
{
    /// <summary>
    /// 지도 코어를 생성합니다.
    /// </summary>
    public class MapCorecs
    {

        /// <summary>
        /// 지도 코어를 생성합니다.
        /// </summary>
        /// <param name="MapFullFileName">생성할 지도 파일 위치</param>
        /// <param name="MapConfig">지도 설정 정보</param>
        /// <param name="DescSpace">등록되는 마커의 설명창과의 거리</param>
        /// <param name="isDebugMode">디버그 모드</param>
        /// <param name="isSearchMap">검색용 지도 여부</param>
        public static void MakeMap(string MapFullFileName, YMapConfig MapConfig, int DescSpace, bool isDebugMode = false, bool isSearchMap = false)
        {
            // rNeed decides whether the page text is built and saved at all; it starts false and
            // the existence check on MapFullFileName can set it.
            bool rNeed = false;
            if (!iasm.File.FileExist(MapFullFileName))
                rNeed = true;

            // This assignment runs after the existence check with no condition, so rNeed is true
            // on every call and the page is rebuilt and rewritten whatever iasm.File.FileExist
            // returned.
            rNeed = true;

            // 지도 Type
            YMapType tMapType = MapConfig.MapType;

            // StartZoom
            int tStartZoom = MapConfig.StartZoom;
            // Yahoo pages take their starting zoom from YahooStartZoom instead of StartZoom; both
            // page branches below write tStartZoom, so the per-service zoom is chosen here once.
            if (MapConfig.Company == MapCompany.Yahoo)
                tStartZoom = MapConfig.YahooStartZoom;

            // Only the Google and Yahoo values of MapConfig.Company produce a page; for any other
            // company value nothing is written, even though rNeed is true.
            if (rNeed)
            {
                // GOOGLE
                if (MapConfig.Company == MapCompany.Google)
                {
                    // The Google page is collected in memory, and the file is written only after
                    // the whole text has been built, in the SaveText call at the end of this
                    // branch.
                    StringWriter sw = new StringWriter();
                    sw.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"");
                    sw.WriteLine("  \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
                    sw.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                    sw.WriteLine("  <head>");
                    sw.WriteLine("    <title>Google Map API - FenbeMex</title>");
                    sw.WriteLine("    <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0, user-scalable=no\">");
                    sw.WriteLine("    <meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\"/> ");
                    sw.WriteLine("    <style type=\"text/css\">");
                    // The map canvas, html and body are all sized to 100% with no margin or
                    // padding, so the map fills the browser area that shows the page.
                    sw.WriteLine("      html, body, #map_canvas {");
                    sw.WriteLine("        margin: 0;");
                    sw.WriteLine("        padding: 0;");
                    sw.WriteLine("        height: 100%;");
                    sw.WriteLine("        width: 100%;");
                    sw.WriteLine("      }");
                    sw.WriteLine("    </style>");
                    // The loader script comes first; the inline block after it uses google.load to
                    // bring in jQuery and the maps library, and it also declares the page-wide
                    // DescSpace that SmartInfoWindow.draw reads.
                    sw.WriteLine("    <script src=\"http://www.google.com/jsapi\"></script>");
                    sw.WriteLine("\t    <script type=\"text/javascript\">google.load(\"jquery\", \"1\");</script> ");
                    sw.WriteLine("\t    <script type=\"text/javascript\"> ");
                    // DescSpace is written as an integer literal into the script: a DescSpace of 5
                    // gives the line var DescSpace = 5;, and draw uses it as the pixel gap between
                    // the edge of the marker image and the box.
                    sw.WriteLine("     var DescSpace = " + DescSpace.ToString() + ";");
                    sw.WriteLine("\t    google.load(\"maps\", \"3\", {other_params:\"sensor=false\"});");
                    sw.WriteLine("\t    </script> ");
                    sw.WriteLine("");
                    sw.WriteLine("    <script type=\"text/javascript\">");
                    sw.WriteLine("\t    ");
                    sw.WriteLine("\t/* An SmartInfoWindow is like an info window, but it displays");
                    sw.WriteLine("\t * under the marker, opens quicker, and has flexible styling.");
                    sw.WriteLine("\t * @param {Object} opts Passes configuration options.");
                    sw.WriteLine("\t */");
                    sw.WriteLine("\t ");
                    sw.WriteLine("\t ");
                    sw.WriteLine("\t ");
                    // SmartInfoWindow is a custom map overlay drawn as an absolutely positioned
                    // div. dwidth and dheight are the box size in pixels, dshowImg decides whether
                    // draw paints a background image, m_Direct picks the side of the marker (0
                    // left, 1 above, 2 right, 3 below), and m_IMGWIDTH is the marker image width
                    // that keeps the box clear of the icon.
                    sw.WriteLine("\tfunction SmartInfoWindow(opts, dwidth, dheight, dshowImg, dshowClose, m_Direct, m_IMGWIDTH) {");
                    sw.WriteLine("");
                    sw.WriteLine("\t  google.maps.OverlayView.call(this);");
                    sw.WriteLine("\t  ");
                    // ItemVisible is the toggle state that SwitchVisible flips; it starts true, so
                    // a box is visible until something switches it.
                    sw.WriteLine("\t  this.ItemVisible = true;");
                    sw.WriteLine("\t  this.infoWidth = dwidth;");
                    sw.WriteLine("\t  this.infoHeight = dheight;");
                    sw.WriteLine("\t  this.SHOWIMG = dshowImg;");
                    sw.WriteLine("\t  this.Direct = m_Direct;");
                    sw.WriteLine("\t  this.IMGWIDTH = m_IMGWIDTH;");
                    sw.WriteLine("\t  this.CLOSEBTN = false;");
                    sw.WriteLine("\t  ");
                    // latlng_ is the geographic anchor the box is placed around; SetContents
                    // replaces it when the marker is dragged or changed, and draw and maybePanMap
                    // project it to pixels.
                    sw.WriteLine("\t  this.latlng_ = opts.position;");
                    sw.WriteLine("\t  this.content_ = opts.content;");
                    sw.WriteLine("\t  this.map_ = opts.map;");
                    sw.WriteLine("\t  this.height_ = this.infoHeight;");
                    sw.WriteLine("\t  this.width_ = this.infoWidth;");
                    sw.WriteLine("\t  this.size_ = new google.maps.Size(this.height_, this.width_);");
                    sw.WriteLine("\t  this.offsetVertical_ = -this.height_;");
                    sw.WriteLine("\t  this.offsetHorizontal_ = 0;");
                    sw.WriteLine("\t  this.panned_ = false;");
                    // setMap attaches the overlay to the map, and that gives it the projection and
                    // panes. draw returns early while getProjection is still empty, so the first
                    // draw call may do nothing until the map has a projection.
                    sw.WriteLine("\t  this.setMap(this.map_);");
                    sw.WriteLine("\t  this.createEled = true;");
                    sw.WriteLine("");
                    sw.WriteLine("\t  // We need to listen to bounds_changed event so that we can redraw");
                    sw.WriteLine("\t  // absolute position every time the map moves.");
                    sw.WriteLine("\t  // This is only needed because we append to body instead of map panes.");
                    sw.WriteLine("\t  var me = this;");
                    // onAdd calls createElement only while createEled is false, and createElement
                    // reuses an existing div_, so the box ends up with a single div even if both
                    // the constructor and onAdd reach it.
                    sw.WriteLine("\t  this.createElement();");
                    sw.WriteLine("\t  me.draw();  ");
                    // The div is appended to document.body rather than to a map pane, so it does
                    // not move with the map by itself; redrawing on every bounds_changed event
                    // recomputes its page position after pans and zooms.
                    sw.WriteLine("\t  google.maps.event.addListener(this.map_, 'bounds_changed', function() {");
                    sw.WriteLine("\t    me.draw();");
                    sw.WriteLine("\t  });");
                    sw.WriteLine("\t  ");
                    sw.WriteLine("\t  ");
                    // SwitchVisible flips ItemVisible and then shows or hides the content div,
                    // plus the close image if one was built. While contentDiv is missing, the flag
                    // still flips but nothing on screen changes.
                    sw.WriteLine("\t   this.SwitchVisible = function() {");
                    sw.WriteLine("\t\tthis.ItemVisible = !this.ItemVisible;");
                    sw.WriteLine("\t\tif (this.contentDiv) {");
                    sw.WriteLine("\t\t  if (this.ItemVisible)");
                    sw.WriteLine("\t\t  {");
                    sw.WriteLine("\t\t\t\tthis.contentDiv.style.display='';");
                    sw.WriteLine("\t\t\t\tif (this.closeImg != undefined)");
                    sw.WriteLine("\t\t\t\t\tthis.closeImg.style.display='';");
                    sw.WriteLine("\t\t\t");
                    sw.WriteLine("\t\t\t}else{");
                    sw.WriteLine("\t\t\t\tthis.contentDiv.style.display='none';");
                    sw.WriteLine("\t\t\t\tif (this.closeImg != undefined)");
                    sw.WriteLine("\t\t\t\t\tthis.closeImg.style.display='none';");
                    sw.WriteLine("\t\t  }");
                    sw.WriteLine("\t\t  ");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  ");
                    // REFRESH redraws at the current anchor and size, and does nothing before the
                    // content div exists.
                    sw.WriteLine("\t  this.REFRESH = function() {");
                    sw.WriteLine("\t\tif (this.contentDiv) {");
                    sw.WriteLine("\t\t  this.draw();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  ");
                    // SetContent replaces the box HTML. The size changes only when dwidth is
                    // supplied, and dheight is then taken as given, so a width passed without a
                    // height sets infoHeight to undefined.
                    sw.WriteLine("\t  this.SetContent = function(newContents, dwidth, dheight) {");
                    sw.WriteLine("\t\tif (dwidth != undefined && dwidth != null)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\tthis.infoWidth = dwidth;");
                    sw.WriteLine("\t\t\tthis.infoHeight = dheight;");
                    sw.WriteLine("\t\t\tthis.height_ = this.infoHeight;");
                    sw.WriteLine("\t\t\tthis.width_ = this.infoWidth;");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\t  ");
                    sw.WriteLine("\t\tif (this.contentDiv) {");
                    sw.WriteLine("\t\t  this.contentDiv.innerHTML = newContents;");
                    sw.WriteLine("\t\t  this.draw();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  ");
                    // SetContents is the general updater behind the page functions below. Each
                    // argument compared with != null (which also catches undefined) keeps the
                    // matching setting when absent, so makeMarkerDesc passes only content and
                    // makeMarkerDescSize passes only the two sizes. Unlike SetContent, it redraws
                    // even when no new content is given.
                    sw.WriteLine("\t  this.SetContents = function(positions, newContents, dwidth, dheight, Direct, m_IMGWIDTH) {");
                    sw.WriteLine("\t\tif (positions != null)");
                    sw.WriteLine("\t\t    this.latlng_ = \tpositions;");
                    sw.WriteLine("\t\tif (dwidth != null)");
                    sw.WriteLine("\t\t    this.infoWidth = dwidth;");
                    sw.WriteLine("\t\tif (dheight != null)");
                    sw.WriteLine("\t\t    this.infoHeight = dheight;");
                    sw.WriteLine("\t\tthis.height_ = this.infoHeight;");
                    sw.WriteLine("\t\tthis.width_ = this.infoWidth;");
                    sw.WriteLine("\t\tif (Direct != null)");
                    sw.WriteLine("\t\t    this.Direct = Direct;");
                    sw.WriteLine("\t\tif (m_IMGWIDTH != null)");
                    sw.WriteLine("\t\t    this.IMGWIDTH = m_IMGWIDTH;");
                    sw.WriteLine("\t\t  ");
                    sw.WriteLine("\t\tif (this.contentDiv && newContents != null) {");
                    sw.WriteLine("\t\t  this.contentDiv.innerHTML = newContents;");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\t  this.draw();");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  ");
                    // SetVisible sets the display directly and leaves ItemVisible alone. After
                    // SetVisible(false) on a box whose ItemVisible is true, the next SwitchVisible
                    // sets the flag to false and the box stays hidden; only the click after that
                    // shows it.
                    sw.WriteLine("\t  this.SetVisible = function(m_vis) {");
                    sw.WriteLine("\t\tif (this.contentDiv) {");
                    sw.WriteLine("\t\t    if (m_vis) {");
                    sw.WriteLine("\t\t        this.contentDiv.style.display='';");
                    sw.WriteLine("\t\t    }else{");
                    sw.WriteLine("\t\t        this.contentDiv.style.display='none';");
                    sw.WriteLine("\t\t    }");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t  ");
                    sw.WriteLine("\t};");
                    // SetDirect changes the side that draw uses and redraws at once when the
                    // element exists.
                    sw.WriteLine("\t  this.SetDirect = function(m_Direct) {");
                    sw.WriteLine("\t\tthis.Direct = m_Direct;");
                    sw.WriteLine("\t\tif (this.contentDiv) {");
                    sw.WriteLine("\t\t  this.draw();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  ");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t  ");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * SmartInfoWindow extends GOverlay class from the Google Maps API");
                    sw.WriteLine("\t */");
                    // An OverlayView instance as the prototype, together with OverlayView.call in
                    // the constructor, gives SmartInfoWindow the overlay methods setMap,
                    // getProjection and getPanes, plus the onAdd, draw and onRemove hooks defined
                    // below.
                    sw.WriteLine("\tSmartInfoWindow.prototype = new google.maps.OverlayView();");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Creates the DIV representing this SmartInfoWindow");
                    sw.WriteLine("\t */");
                    // onRemove runs when setMap(null) detaches the overlay, as removeMarker and
                    // close do. It takes the outer div out of whichever parent holds it and clears
                    // div_.
                    sw.WriteLine("\tSmartInfoWindow.prototype.onRemove = function() {");
                    sw.WriteLine("\t  if (this.div_) {");
                    sw.WriteLine("\t    this.div_.parentNode.removeChild(this.div_);");
                    sw.WriteLine("\t    this.div_ = null;");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Called when the overlay is first added to the map.");
                    sw.WriteLine("\t */");
                    sw.WriteLine("\tSmartInfoWindow.prototype.onAdd = function() {");
                    sw.WriteLine("\t  // Creates the element if it doesn't exist already.");
                    sw.WriteLine("\t\tif (!this.createEled)");
                    sw.WriteLine("\t\t   this.createElement();");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Redraw based on the current projection and zoom level.");
                    sw.WriteLine("\t */");
                    // draw turns the anchor into a page position. pixPosition is the anchor in the
                    // map's internal div coordinates. The gap between the real centre of the map
                    // container and the projected map centre shifts that into container
                    // coordinates, which is needed because the box sits in document.body and not
                    // in a pane. The box corner is the anchor plus the side offset plus that
                    // shift.
                    sw.WriteLine("\tSmartInfoWindow.prototype.draw = function() {");
                    sw.WriteLine("\t  // Since we use bounds changed listener, projection is sometimes null");
                    sw.WriteLine("\t  if (!this.getProjection()) {");
                    sw.WriteLine("\t    return;");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  // This gives us the position in the tiles div.");
                    sw.WriteLine("\t  var pixPosition = this.getProjection().fromLatLngToDivPixel(this.latlng_);");
                    sw.WriteLine("\t  var centerPosition = this.getProjection().fromLatLngToDivPixel(this.map_.getCenter());");
                    sw.WriteLine("\t  var centerPositionReal = new google.maps.Point(this.map_.getDiv().offsetWidth/2, this.map_.getDiv().offsetHeight/2);");
                    sw.WriteLine("\t  // Figure out difference between map div and tiles div, so that we can");
                    sw.WriteLine("\t  // calculate position in map div");
                    // For example, with an 800 by 600 container and the map centre projected at
                    // (1000, 700), the shift is (-600, -400), so an anchor projected at (1050,
                    // 650) lands at (450, 250) before the side offset is added.
                    sw.WriteLine("\t  var centerOffsetX = -centerPosition.x + centerPositionReal.x;");
                    sw.WriteLine("\t  var centerOffsetY = -centerPosition.y + centerPositionReal.y;");
                    sw.WriteLine("");
                    sw.WriteLine("\t  if (!pixPosition) return;");
                    // getBestAlignment is consulted first, but a Direct of 0 to 3 replaces its
                    // answer; its choice stands only when Direct holds some other value. The
                    // Direct numbering (0 left, 1 above) differs from the Align values (0 above, 1
                    // left), and the if chain below maps one to the other.
                    sw.WriteLine("\t  var alignment = this.getBestAlignment();");
                    sw.WriteLine("\t  var paddingTop = 0;");
                    sw.WriteLine("\t  var paddingLeft = 0;");
                    sw.WriteLine("\t  var widthLess = 0;");
                    sw.WriteLine("\t  ");
                    // Width and height are reloaded from infoWidth and infoHeight on each draw, so
                    // sizes set through SetContents or SetContent take effect here.
                    sw.WriteLine("\t  this.width_ = this.infoWidth;");
                    sw.WriteLine("\t  this.height_ = this.infoHeight;");
                    sw.WriteLine("\t  ");
                    sw.WriteLine("\t if (this.Direct == 0){");
                    sw.WriteLine("\t  alignment = SmartInfoWindow.Align.LEFT;");
                    sw.WriteLine("\t  } else if (this.Direct == 1){");
                    sw.WriteLine("\t  alignment = SmartInfoWindow.Align.ABOVE;");
                    sw.WriteLine("\t  } else if (this.Direct == 2){");
                    sw.WriteLine("\t  alignment = SmartInfoWindow.Align.RIGHT;");
                    sw.WriteLine("\t  } else if (this.Direct == 3){");
                    sw.WriteLine("\t  alignment = SmartInfoWindow.Align.BELOW;");
                    sw.WriteLine("\t  }");
                    // Each case sets the box corner relative to the anchor so that the nearest box
                    // edge sits IMGWIDTH/2 + DescSpace from the anchor. With width 200, height
                    // 100, IMGWIDTH 32 and DescSpace 5, above gives (-100, -121), below gives
                    // (-100, 21), left gives (-221, -50) and right gives (21, -50).
                    sw.WriteLine("\t  switch (alignment) {");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.ABOVE:");
                    sw.WriteLine("\t      image = 'infobox_above.gif';");
                    sw.WriteLine("\t      this.offsetX_ = -(this.width_ / 2);");
                    sw.WriteLine("\t      this.offsetY_ = -(this.height_ + this.IMGWIDTH/2 + DescSpace);");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.BELOW:");
                    sw.WriteLine("\t      image = 'infobox_below.gif';");
                    sw.WriteLine("\t      this.offsetX_ = -(this.width_ / 2) ;");
                    // When CLOSEBTN is set, the below case uses a fixed offset of -15 - 40 + 3 =
                    // -52 pixels instead of the icon-based gap; the constructor sets CLOSEBTN to
                    // false.
                    sw.WriteLine("\t      if (this.CLOSEBTN)");
                    sw.WriteLine("\t      {");
                    sw.WriteLine("\t\t\tthis.offsetY_ = -15 - 40 + 3;");
                    sw.WriteLine("\t      }else{");
                    sw.WriteLine("\t\t\tthis.offsetY_ = this.IMGWIDTH/2 + DescSpace;");
                    sw.WriteLine("\t      }");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.LEFT:");
                    sw.WriteLine("\t      ");
                    sw.WriteLine("\t      image = 'infobox_left.gif';");
                    sw.WriteLine("\t      this.offsetX_ = -(this.width_ + this.IMGWIDTH /2  + DescSpace);");
                    sw.WriteLine("\t      this.offsetY_ = - (this.height_/2);");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.RIGHT:");
                    sw.WriteLine("\t      image = 'infobox_right.gif';");
                    sw.WriteLine("\t      this.offsetX_ = this.IMGWIDTH /2 + DescSpace;");
                    sw.WriteLine("\t      this.offsetY_ = - ( this.height_/2);");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t   }");
                    sw.WriteLine("\t  // Now position our DIV based on the DIV coordinates of our bounds");
                    // The outer div gets the box width and the computed left and top in pixels;
                    // its height is not set, so it follows the height of its content.
                    sw.WriteLine("\t  this.div_.style.width = this.width_ + 'px';");
                    sw.WriteLine("\t  this.div_.style.left = (pixPosition.x + this.offsetX_) + centerOffsetX + 'px';");
                    sw.WriteLine("\t  this.div_.style.top = (pixPosition.y + this.offsetY_) + centerOffsetY + 'px';");
                    sw.WriteLine("\t  //this.div_.style.paddingTop = paddingTop + 'px';");
                    sw.WriteLine("\t  //this.div_.style.paddingLeft = paddingLeft + 'px';");
                    // A background image is painted only when SHOWIMG is truthy; makeMarker passes
                    // false, so the marker boxes it creates carry no image.
                    sw.WriteLine("\t  if (this.SHOWIMG)");
                    sw.WriteLine("\t\tthis.div_.style.background = 'url(\"' + image + '\")';");
                    sw.WriteLine("\t  this.div_.style.display = 'block';");
                    sw.WriteLine("\t  ");
                    sw.WriteLine("\t  this.wrapperDiv_.style.width = (this.width_- widthLess) + 'px';");
                    sw.WriteLine("\t  this.wrapperDiv_.style.marginTop = paddingTop + 'px';");
                    sw.WriteLine("\t  this.wrapperDiv_.style.marginLeft = paddingLeft + 'px';");
                    // maybePanMap runs once per box, on the first draw that gets past the
                    // projection check; panned_ keeps later bounds_changed redraws from calling it
                    // again.
                    sw.WriteLine("\t  if (!this.panned_) {");
                    sw.WriteLine("\t    this.panned_ = true;");
                    sw.WriteLine("\t    this.maybePanMap();");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Creates the DIV representing this SmartInfoWindow in the floatPane.  If the panes");
                    sw.WriteLine("\t * object, retrieved by calling getPanes, is null, remove the element from the");
                    sw.WriteLine("\t * DOM.  If the div exists, but its parent is not the floatPane, move the div");
                    sw.WriteLine("\t * to the new pane.");
                    sw.WriteLine("\t * Called from within draw.  Alternatively, this can be called specifically on");
                    sw.WriteLine("\t * a panes_changed event.");
                    sw.WriteLine("\t */");
                    // createElement builds the nesting outer div, then wrapper div, then a top div
                    // for the optional close image and the content div, and keeps them in div_,
                    // wrapperDiv_ and contentDiv for draw and the setters. String content is set
                    // as innerHTML; other content is appended as a DOM node.
                    sw.WriteLine("\tSmartInfoWindow.prototype.createElement = function() {");
                    sw.WriteLine("\t  var panes = this.getPanes();");
                    sw.WriteLine("\t  var div = this.div_;");
                    sw.WriteLine("\t  ");
                    sw.WriteLine("\t  if (!div) {");
                    sw.WriteLine("\t    // This does not handle changing panes.  You can set the map to be null and");
                    sw.WriteLine("\t    // then reset the map to move the div.");
                    sw.WriteLine("\t    div = this.div_ = document.createElement('div');");
                    // Each of the nested divs returns false from onselectstart, so dragging across
                    // a box does not select its text.
                    sw.WriteLine("\t    this.div_.onselectstart = new Function('return false');");
                    sw.WriteLine("\t    div.style.border = '0px none';");
                    sw.WriteLine("\t    div.style.position = 'absolute';");
                    sw.WriteLine("\t    div.style.overflow = 'hidden';");
                    sw.WriteLine("\t    var wrapperDiv = this.wrapperDiv_ = document.createElement('div');");
                    sw.WriteLine("\t    this.contentDiv = document.createElement('div');");
                    sw.WriteLine("\t    this.contentDiv.onselectstart = new Function('return false');");
                    sw.WriteLine("\t    this.wrapperDiv_.onselectstart = new Function('return false');");
                    sw.WriteLine("\t    if (typeof this.content_ == 'string') {");
                    sw.WriteLine("\t      this.contentDiv.innerHTML = this.content_;");
                    sw.WriteLine("\t    } else {");
                    sw.WriteLine("\t      this.contentDiv.appendChild(this.content_);");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("");
                    sw.WriteLine("\t    var topDiv = document.createElement('div');");
                    sw.WriteLine("\t    topDiv.onselectstart = new Function('return false');");
                    sw.WriteLine("\t    topDiv.style.textAlign = 'right';");
                    sw.WriteLine("\t    ");
                    sw.WriteLine("\t    if (this.CLOSEBTN)");
                    sw.WriteLine("\t    {");
                    sw.WriteLine("\t\t\tthis.closeImg = document.createElement('img');");
                    sw.WriteLine("\t\t\tthis.closeImg.src = 'closebigger.gif';");
                    sw.WriteLine("\t\t\tthis.closeImg.style.width = '32px';");
                    sw.WriteLine("\t\t\tthis.closeImg.style.height = '32px';");
                    sw.WriteLine("\t\t\tthis.closeImg.style.cursor = 'pointer';");
                    sw.WriteLine("\t\t\ttopDiv.appendChild(this.closeImg);");
                    // removeSmartInfoWindow(this) is called here and returns the click handler. It
                    // is declared lower down inside createElement, and JavaScript hoists function
                    // declarations, so the call works. The handler toggles visibility with
                    // SwitchVisible and does not detach the overlay.
                    sw.WriteLine("\t\t\t google.maps.event.addDomListener(this.closeImg, 'click', removeSmartInfoWindow(this));");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("\t    function removeSmartInfoWindow(ib) {");
                    sw.WriteLine("\t      return function() {");
                    sw.WriteLine("\t        //ib.setMap(null);");
                    sw.WriteLine("\t        ib.SwitchVisible();");
                    sw.WriteLine("\t      };");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("");
                    sw.WriteLine("\t   ");
                    sw.WriteLine("");
                    sw.WriteLine("\t    wrapperDiv.appendChild(topDiv);");
                    sw.WriteLine("\t    wrapperDiv.appendChild(this.contentDiv);");
                    sw.WriteLine("\t    div.appendChild(wrapperDiv);");
                    // The new div stays hidden until draw sets its display to block, so it is not
                    // shown before a position has been computed.
                    sw.WriteLine("\t    div.style.display = 'none';");
                    sw.WriteLine("\t    // Append to body, to avoid bug with Webkit browsers");
                    sw.WriteLine("\t    // attempting CSS transforms on IFRAME or SWF objects");
                    sw.WriteLine("\t    // and rendering badly.");
                    sw.WriteLine("\t    document.body.appendChild(div);");
                    // When div_ already exists and its parent is not the float pane, the div is
                    // taken out of its current parent and appended to the float pane.
                    sw.WriteLine("\t  } else if (div.parentNode != panes.floatPane) {");
                    sw.WriteLine("\t    // The panes have changed.  Move the div.");
                    sw.WriteLine("\t    div.parentNode.removeChild(div);");
                    sw.WriteLine("\t    panes.floatPane.appendChild(div);");
                    sw.WriteLine("\t  } else {");
                    sw.WriteLine("\t    // The panes have not changed, so no need to create or move the div.");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\tSmartInfoWindow.mouseFilter = function(e) {");
                    sw.WriteLine("\t  e.returnValue = 'true';");
                    sw.WriteLine("\t  e['handled'] = true;");
                    sw.WriteLine("\t}");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Closes infowindow");
                    sw.WriteLine("\t */");
                    // close detaches the overlay with setMap(null), which in turn runs onRemove.
                    sw.WriteLine("\tSmartInfoWindow.prototype.close = function() {");
                    sw.WriteLine("\t  this.setMap(null);");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Pan the map to fit the SmartInfoWindow,");
                    sw.WriteLine("\t * if its top or bottom corners aren't visible.");
                    sw.WriteLine("\t */");
                    // maybePanMap projects the box's bottom-left corner (moved 20 pixels in from
                    // the left edge) and its top-right corner back to coordinates. It returns
                    // early while the map has no bounds yet.
                    sw.WriteLine("\tSmartInfoWindow.prototype.maybePanMap = function() {");
                    sw.WriteLine("\t  // if we go beyond map, pan map");
                    sw.WriteLine("\t  var map = this.map_;");
                    sw.WriteLine("\t  var projection = this.getProjection();");
                    sw.WriteLine("\t  var bounds = map.getBounds();");
                    sw.WriteLine("\t  if (!bounds) return;");
                    sw.WriteLine("");
                    sw.WriteLine("\t  // The dimension of the infowindow");
                    sw.WriteLine("\t  var iwWidth = this.width_;");
                    sw.WriteLine("\t  var iwHeight = this.height_;");
                    sw.WriteLine("");
                    sw.WriteLine("\t  // The offset position of the infowindow");
                    sw.WriteLine("\t  var iwOffsetX = this.offsetX_;");
                    sw.WriteLine("\t  var iwOffsetY = this.offsetY_;");
                    sw.WriteLine("");
                    sw.WriteLine("\t  var anchorPixel = projection.fromLatLngToDivPixel(this.latlng_);");
                    sw.WriteLine("\t  var bl = new google.maps.Point(anchorPixel.x + iwOffsetX + 20,");
                    sw.WriteLine("\t      anchorPixel.y + iwOffsetY + iwHeight);");
                    sw.WriteLine("\t  var tr = new google.maps.Point(anchorPixel.x + iwOffsetX + iwWidth,");
                    sw.WriteLine("\t      anchorPixel.y + iwOffsetY);");
                    sw.WriteLine("\t  var sw = projection.fromDivPixelToLatLng(bl);");
                    sw.WriteLine("\t  var ne = projection.fromDivPixelToLatLng(tr);");
                    sw.WriteLine("");
                    sw.WriteLine("\t  // The bounds of the infowindow");
                    sw.WriteLine("\t  //if (!map.getBounds().contains(ne) || !map.getBounds().contains(sw)) {");
                    sw.WriteLine("\t  //map.panToBounds(new google.maps.LatLngBounds(sw, ne));");
                    sw.WriteLine("\t  //}");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * @enum {number}");
                    sw.WriteLine("\t */");
                    sw.WriteLine("\tSmartInfoWindow.Align = {");
                    sw.WriteLine("\t  ABOVE: 0,");
                    sw.WriteLine("\t  LEFT: 1,");
                    sw.WriteLine("\t  RIGHT: 2,");
                    sw.WriteLine("\t  BELOW: 3");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Finds best alignment for infowindow.");
                    sw.WriteLine("\t * @return {number} Alignment.");
                    sw.WriteLine("\t */");
                    // getBestAlignment picks the side with the greatest distance from the anchor
                    // to the edge of the visible bounds in that direction. minPan starts at 0 and
                    // only strictly larger values replace it, so if every distance is 0 the result
                    // stays LEFT, and on a tie the side that comes first in Align order (ABOVE,
                    // LEFT, RIGHT, BELOW) wins.
                    sw.WriteLine("\tSmartInfoWindow.prototype.getBestAlignment = function() {");
                    sw.WriteLine("\t  var bestAlignment = SmartInfoWindow.Align.LEFT;");
                    sw.WriteLine("\t  var minPan = 0;");
                    sw.WriteLine("");
                    sw.WriteLine("\t  for (var alignment in SmartInfoWindow.Align) {");
                    sw.WriteLine("\t    var alignment = SmartInfoWindow.Align[alignment];");
                    sw.WriteLine("\t    var panValue = this.getPanValue(alignment);");
                    sw.WriteLine("\t    if (panValue > minPan) {");
                    sw.WriteLine("\t      minPan = panValue;");
                    sw.WriteLine("\t      bestAlignment = alignment;");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  return bestAlignment;");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Calculates distance of corner for each alignment.");
                    sw.WriteLine("\t * @param {number} alignment An alignment constant.");
                    sw.WriteLine("\t * @return {number} Distance for that alignment.");
                    sw.WriteLine("\t */");
                    // getPanValue builds a point on the matching edge of the current bounds. That
                    // point shares the anchor's longitude for above and below, or its latitude for
                    // left and right, and it is measured from the anchor with distHaversine, so
                    // the result is in kilometres.
                    sw.WriteLine("\tSmartInfoWindow.prototype.getPanValue = function(alignment) {");
                    sw.WriteLine("\t  var mapSize = new google.maps.Size(this.map_.getDiv().offsetWidth,");
                    sw.WriteLine("\t      this.map_.getDiv().offsetHeight);");
                    sw.WriteLine("\t  var bounds = this.map_.getBounds();");
                    sw.WriteLine("\t  var sideLatLng;");
                    sw.WriteLine("\t  switch (alignment) {");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.ABOVE:");
                    sw.WriteLine("\t      sideLatLng = new google.maps.LatLng(bounds.getNorthEast().lat(),");
                    sw.WriteLine("\t          this.latlng_.lng());");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.BELOW:");
                    sw.WriteLine("\t      sideLatLng = new google.maps.LatLng(bounds.getSouthWest().lat(),");
                    sw.WriteLine("\t          this.latlng_.lng());");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.RIGHT:");
                    sw.WriteLine("\t      sideLatLng = new google.maps.LatLng(this.latlng_.lat(),");
                    sw.WriteLine("\t          bounds.getNorthEast().lng());");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t    case SmartInfoWindow.Align.LEFT:");
                    sw.WriteLine("\t      sideLatLng = new google.maps.LatLng(this.latlng_.lat(),");
                    sw.WriteLine("\t          bounds.getSouthWest().lng());");
                    sw.WriteLine("\t      break;");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  var dist = SmartInfoWindow.distHaversine(this.latlng_.lat(), this.latlng_.lng(),");
                    sw.WriteLine("\t      sideLatLng.lat(), sideLatLng.lng());");
                    sw.WriteLine("\t  return dist;");
                    sw.WriteLine("\t};");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Converts degrees to radians.");
                    sw.WriteLine("\t * @param {number} num Angle in degrees.");
                    sw.WriteLine("\t * @return {number} Angle in radians.");
                    sw.WriteLine("\t */");
                    sw.WriteLine("\tSmartInfoWindow.toRad = function(num) {");
                    sw.WriteLine("\t    return num * Math.PI / 180;");
                    sw.WriteLine("\t}");
                    sw.WriteLine("");
                    sw.WriteLine("\t/**");
                    sw.WriteLine("\t * Calculates distance between two coordinates.");
                    sw.WriteLine("\t * @param {number} lat1 Latitude of first coord.");
                    sw.WriteLine("\t * @param {number} lon1 Longitude of second coord.");
                    sw.WriteLine("\t * @param {number} lat2 Latitude of second coord.");
                    sw.WriteLine("\t * @param {number} lon2 Longitude of second coord.");
                    sw.WriteLine("\t * @return {number} The distance.");
                    sw.WriteLine("\t */");
                    // distHaversine returns the great-circle distance in kilometres with R = 6371.
                    // For example, two points one degree of latitude apart on the same meridian
                    // give 6371 × π/180 ≈ 111.2 km.
                    sw.WriteLine("\tSmartInfoWindow.distHaversine = function(lat1, lon1, lat2, lon2) {");
                    sw.WriteLine("\t  var R = 6371; // earth's mean radius in km");
                    sw.WriteLine("\t  var dLat = SmartInfoWindow.toRad(lat2 - lat1);");
                    sw.WriteLine("\t  var dLon = SmartInfoWindow.toRad(lon2 - lon1);");
                    sw.WriteLine("\t  lat1 = SmartInfoWindow.toRad(lat1), lat2 = SmartInfoWindow.toRad(lat2);");
                    sw.WriteLine("");
                    sw.WriteLine("\t  var a = Math.sin(dLat / 2) * Math.sin(dLat / 2) +");
                    sw.WriteLine("\t          Math.cos(lat1) * Math.cos(lat2) *");
                    sw.WriteLine("\t          Math.sin(dLon / 2) * Math.sin(dLon / 2);");
                    sw.WriteLine("\t  var c = 2 * Math.atan2(Math.sqrt(a), Math.sqrt(1 - a));");
                    sw.WriteLine("\t  var d = R * c;");
                    sw.WriteLine("\t  return d;");
                    sw.WriteLine("\t}");
                    sw.WriteLine("    ");
                    sw.WriteLine("    </script> ");
                    sw.WriteLine("    ");
                    sw.WriteLine("    <script type=\"text/javascript\">");
                    // These objects are the page registries, keyed by GroupID + '@' + Key:
                    // pMarkers holds markers, pInfo their SmartInfoWindow boxes and pLines
                    // polylines. A GroupID of 'bus' with Key '12' is stored under 'bus@12'.
                    sw.WriteLine("      var map;");
                    sw.WriteLine("      var pMarkers = new Object();");
                    sw.WriteLine("      var pInfo = new Object();   ");
                    sw.WriteLine("      var pLines = new Object();");
                    sw.WriteLine("      var pPolygon = new Object();  ");
                    sw.WriteLine("      ");
                    sw.WriteLine("      //초기화");
                    // initialize runs on the window load event registered below. It creates the
                    // map in the map_canvas div with the zoom chosen in C# and the configured
                    // start point.
                    sw.WriteLine("      function initialize() {");
                    sw.WriteLine("        var myOptions = {");
                    sw.WriteLine("          zoom: " + tStartZoom.ToString() + ",");
                    // StartLat and StartLon are concatenated into the script as their text, so
                    // that text has to read as a JavaScript number literal for the LatLng to be
                    // built.
                    sw.WriteLine("          center: new google.maps.LatLng(" + MapConfig.StartLat + "," + MapConfig.StartLon + "),");
                    // The text from MapConfig.ToG30MapName(isSearchMap) is appended after
                    // google.maps.MapTypeId., so it has to name a property of that object. The
                    // isSearchMap flag lets one config produce a different map type for a search
                    // map.
                    sw.WriteLine("          mapTypeId: google.maps.MapTypeId." + MapConfig.ToG30MapName(isSearchMap));
                    sw.WriteLine("        };");
                    sw.WriteLine("        map = new google.maps.Map(document.getElementById('map_canvas'), myOptions);");
                    sw.WriteLine("        ");
                    // MapSetupedComplete is reported as soon as the map object exists, before
                    // tiles load. The empty catch keeps the page running when the host has no such
                    // method.
                    sw.WriteLine("         try{");
                    sw.WriteLine("             window.external.MapSetupedComplete();");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("        ");
                    // tilesloaded can fire again after pans or zooms bring in new tiles, so the
                    // host may receive MapLoadedComplete more than once.
                    sw.WriteLine("         google.maps.event.addListener(map, 'tilesloaded', function(){ ");
                    sw.WriteLine("         try{");
                    sw.WriteLine("           window.external.MapLoadedComplete();");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("         }); ");
                    sw.WriteLine("      }");
                    sw.WriteLine("      ");
                    sw.WriteLine("      google.maps.event.addDomListener(window, 'load', initialize);");
                    sw.WriteLine("      ");
                    sw.WriteLine("      ");
                    // GetMapConfig returns centre latitude, centre longitude, zoom and map type
                    // id, each followed by '|@|', for example '37.5|@|127|@|10|@|roadmap|@|'. A
                    // caller that splits on '|@|' gets an empty last element.
                    sw.WriteLine("\t  function GetMapConfig()");
                    sw.WriteLine("\t  {");
                    sw.WriteLine("\t\tvar ret = \"\";");
                    sw.WriteLine("\t\tret += map.getCenter().lat() + \"|@|\"");
                    sw.WriteLine("\t\tret += map.getCenter().lng() + \"|@|\"");
                    sw.WriteLine("\t\tret += map.getZoom() + \"|@|\"");
                    sw.WriteLine("\t\tret += map.getMapTypeId() + \"|@|\"");
                    sw.WriteLine("\t\treturn ret;");
                    sw.WriteLine("\t  }");
                    // setZoom and setCenter are thin wrappers used by the host and by the marker
                    // functions below; setCenter builds a LatLng from the two numbers it receives.
                    sw.WriteLine("    function setZoom(newZoom)");
                    sw.WriteLine("\t   {");
                    sw.WriteLine("\t\t\tmap.setZoom(newZoom);");
                    sw.WriteLine("\t   }");
                    sw.WriteLine("\t   ");
                    sw.WriteLine("\t   ");
                    sw.WriteLine("\t   function setCenter(lat,lng)");
                    sw.WriteLine("\t   {");
                    sw.WriteLine("\t\t\tvar mapPos = new google.maps.LatLng(lat, lng);");
                    sw.WriteLine("\t\t\tmap.setCenter(mapPos);");
                    sw.WriteLine("\t   }");
                    sw.WriteLine("\t   ");
                    // ZoomAndCenter applies the zoom before moving the centre.
                    sw.WriteLine("\t   function ZoomAndCenter(lat,lng, newZoom)");
                    sw.WriteLine("\t   {");
                    sw.WriteLine("\t\t\tsetZoom(newZoom);");
                    sw.WriteLine("\t\t\tsetCenter(lat,lng);");
                    sw.WriteLine("\t   }");
                    sw.WriteLine("      ");
                    sw.WriteLine("");
                    sw.WriteLine("\t  //마커 정보 보일지 변경     ");
                    // makeMarkerVisible and the setters after it look the box up by the combined
                    // key. They do nothing when no box is registered, which is the case for a
                    // marker made with empty content.
                    sw.WriteLine("\t  function makeMarkerVisible(GroupID, Key, vis)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t\t  if (pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("          {");
                    sw.WriteLine("\t\t         pInfo[GroupID + '@' + Key].SetVisible(vis);");
                    sw.WriteLine(" \t\t  }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  //마커 정보 방향 변경     ");
                    // makeMarkerDirect forwards to SetDirect, which redraws the box on the new
                    // side straight away.
                    sw.WriteLine("\t  function makeMarkerDirect(GroupID, Key, Direct)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t\t  if (pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("          {");
                    sw.WriteLine("\t\t         pInfo[GroupID + '@' + Key].SetDirect(Direct);");
                    sw.WriteLine(" \t\t  }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  //설명만 변경     ");
                    sw.WriteLine("\t  function makeMarkerDesc(GroupID, Key, content)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t\t\t   if (pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine(" \t\t\t   {\t\t\t\t  ");
                    // Empty, null or undefined content is ignored, so makeMarkerDesc cannot clear
                    // a box's text.
                    sw.WriteLine("\t\t\t\t   if (content!=undefined && content!=null && content!='')");
                    sw.WriteLine("\t\t\t\t\t  pInfo[GroupID + '@' + Key].SetContents(null, content, null, null, null, null);\t\t  ");
                    sw.WriteLine("\t\t\t   }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  //크기만 변경     ");
                    sw.WriteLine("\t  function makeMarkerDescSize(GroupID, Key, nWidth, nHeight)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t\t\t   if (pInfo[GroupID + '@' + Key] != undefined)");
                    // Only width and height reach SetContents; the nulls for the other arguments
                    // leave position, content, side and image width unchanged.
                    sw.WriteLine("\t\t\t\t\t  pInfo[GroupID + '@' + Key].SetContents(null, null, nWidth, nHeight, null, null);\t\t  ");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  //마커 변경(내용,이미지)     ");
                    // makeMarkerChange acts only on an existing marker. With a non-empty image it
                    // swaps the icon and puts the marker back at its stored POS. It then centres
                    // the map if asked, and for non-empty content it re-anchors the box at the
                    // marker's position with the new content and imgW as its image width.
                    sw.WriteLine("\t  function makeMarkerChange(GroupID, Key, content, mimage, imgW, movedToMarker)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t\t  if (pMarkers[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("          {");
                    sw.WriteLine("\t\t\t if (mimage!=undefined && mimage!=null && mimage!='')");
                    sw.WriteLine("          {");
                    sw.WriteLine("\t\t         var vicon = new google.maps.MarkerImage(mimage, new google.maps.Size(imgW, imgW), null, null, new google.maps.Size(imgW, imgW)); ");
                    sw.WriteLine("\t\t\t\t pMarkers[GroupID + '@' + Key].setIcon(mimage);");
                    sw.WriteLine("\t\t\t\t pMarkers[GroupID + '@' + Key].setPosition(pMarkers[GroupID + '@' + Key].POS);");
                    sw.WriteLine("\t\t\t\t");
                    sw.WriteLine("          }");
                    sw.WriteLine("");
                    // pos is read after any setPosition above, so the centring and the box anchor
                    // both use the restored position.
                    sw.WriteLine(" \t\t var pos = pMarkers[GroupID + '@' + Key].getPosition();");
                    sw.WriteLine(" \t\t\t\t ");
                    sw.WriteLine(" \t\t  if (movedToMarker)");
                    sw.WriteLine("\t\t\t\t setCenter(pos.lat(),pos.lng());\t\t\t ");
                    sw.WriteLine("");
                    sw.WriteLine("\t\t\t   if (pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine(" \t\t\t   {\t\t\t\t  ");
                    sw.WriteLine("\t\t\t\t   if (content!=undefined && content!=null && content!='')");
                    sw.WriteLine("\t\t\t\t\t  pInfo[GroupID + '@' + Key].SetContents(pos, content, null, null, null, imgW);\t\t  ");
                    sw.WriteLine("\t\t\t   }");
                    sw.WriteLine(" \t\t  }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  //마커 이동(위치 이동,내용 변경)     ");
                    // Moves the marker and updates POS; the box keeps its previous anchor.
                    sw.WriteLine("\t  function makeMarkerMove(GroupID, Key, lat, lng, movedToMarker)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t\t   var pos = new google.maps.LatLng(lat, lng);");
                    sw.WriteLine("\t\t  if (pMarkers[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("          {");
                    sw.WriteLine("\t\t\t        pMarkers[GroupID + '@' + Key].setPosition(pos);");
                    sw.WriteLine("\t\t\t        pMarkers[GroupID + '@' + Key].POS = pos;");
                    sw.WriteLine(" \t\t        ");
                    // var is function-scoped in JavaScript, so this line reassigns the same pos
                    // declared above, now read back from the marker.
                    sw.WriteLine(" \t\t\t     var pos = pMarkers[GroupID + '@' + Key].getPosition();");
                    sw.WriteLine(" \t\t\t\t ");
                    sw.WriteLine(" \t\t\t if (movedToMarker)");
                    sw.WriteLine("\t\t\t\t setCenter(pos.lat(),pos.lng());\t\t\t ");
                    sw.WriteLine("\t\t    \t ");
                    sw.WriteLine(" \t\t  }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("");
                    sw.WriteLine("\t  //마커      ");
                    // makeMarker creates one marker and, when content is not empty, its
                    // SmartInfoWindow box. A missing movedToMarker defaults to false and a missing
                    // clickmode to 0. clickmode sets the first state of the box: 0 and 3 start
                    // hidden, other values start shown. A left click toggles the box except in
                    // mode 2. Both buttons are reported to the host through DoMarkerClicked, and a
                    // right click is sent as button 1.
                    sw.WriteLine("      function makeMarker(GroupID, Key, lat, lng, dtitle, movedToMarker, onOverHtml, mimage, IMGWIDTH, content, dwidth, dHeight,  clickmode,  Direct,  vis, DescFreeMove, CanDragMarker) ");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t\t   ");
                    // removeMarker runs first and deletes any marker and box under this key, so
                    // the pMarkers lookup below finds nothing and the creation branch runs.
                    sw.WriteLine("\t        removeMarker(GroupID ,  Key);");
                    sw.WriteLine("\t\t\t\tvar dshadow = \"\";");
                    sw.WriteLine("\t\t   if (movedToMarker==undefined || movedToMarker==null)");
                    sw.WriteLine("\t\t\t\tmovedToMarker = false;");
                    sw.WriteLine("\t\t\t\t");
                    sw.WriteLine("\t\t   ");
                    sw.WriteLine("\t\t   if (clickmode==undefined || clickmode==null)");
                    sw.WriteLine("\t\t\t\tclickmode = 0;");
                    sw.WriteLine("\t\t\t\t");
                    sw.WriteLine("\t\t   var mapPos = new google.maps.LatLng(lat, lng);");
                    sw.WriteLine("\t\t   var markerOptions = {map: map, position:mapPos , title: dtitle, shadow: dshadow , draggable: CanDragMarker};");
                    // The icon is centred on the position: an IMGWIDTH of 32 gives a 32 by 32
                    // image anchored at (16, 16). It is used only when mimage is a non-empty
                    // string; otherwise the options without an icon stay in force.
                    sw.WriteLine("\t\t   var vicon = new google.maps.MarkerImage(mimage, new google.maps.Size(IMGWIDTH, IMGWIDTH), null, new google.maps.Point(IMGWIDTH/2, IMGWIDTH/2), new google.maps.Size(IMGWIDTH, IMGWIDTH)); ");
                    sw.WriteLine("\t\t   if (mimage != undefined && mimage != null&& mimage != ''){");
                    sw.WriteLine("\t\t       markerOptions = {map: map, position:mapPos , title: dtitle, shadow: dshadow, icon : vicon, draggable: CanDragMarker};");
                    sw.WriteLine("\t        }");
                    sw.WriteLine("\t        ");
                    sw.WriteLine("\t\t   if (pMarkers[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("           {\t\t\t\t");
                    sw.WriteLine("\t\t\t\tpMarkers[GroupID + '@' + Key].setPosition(mapPos);");
                    sw.WriteLine("\t\t\t\tif (mimage!=undefined && mimage!=null && mimage!='' && pMarkers[GroupID + '@' + Key].getIcon() != mimage)");
                    sw.WriteLine("\t\t\t\t   pMarkers[GroupID + '@' + Key].setIcon(vicon);");
                    sw.WriteLine("\t\t\t\t");
                    sw.WriteLine("\t\t\t\tif (pInfo[GroupID + '@' + Key] == undefined)");
                    sw.WriteLine("\t\t\t\t{");
                    sw.WriteLine("\t\t\t\t\tpInfo[GroupID + '@' + Key] = new SmartInfoWindow({position: marker.getPosition(), map: map, content: content}, dwidth, dHeight, false, false, Direct, IMGWIDTH);\t\t\t");
                    sw.WriteLine("\t\t\t\t\tif (clickmode==0 || clickmode==3)");
                    sw.WriteLine("\t\t\t\t\t    pInfo[GroupID + '@' + Key].SwitchVisible();");
                    sw.WriteLine("\t\t\t\t\tgoogle.maps.event.addListener(marker, 'click', function(e) {");
                    sw.WriteLine("\t\t\t\t\tif (clickmode!=2)");
                    sw.WriteLine("\t\t\t\t\t\tpInfo[GroupID + '@' + Key].SwitchVisible();");
                    sw.WriteLine("         try{");
                    sw.WriteLine("\t\t\t\t    window.external.DoMarkerClicked(GroupID, Key, e.button, e.pageX, e.pageY);");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t\t\t\t\t});\t\t  ");
                    sw.WriteLine("\t\t\t\t\t");
                    sw.WriteLine("\t\t\t\t\tgoogle.maps.event.addListener(marker, 'rightclick', function(e) {");
                    sw.WriteLine("         try{");
                    sw.WriteLine("\t\t\t\t        window.external.DoMarkerClicked(GroupID, Key, 1, e.pageX, e.pageY);");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t\t\t\t\t});\t\t  ");
                    sw.WriteLine("\t\t\t\t\t");
                    sw.WriteLine("\t\t\t\t}");
                    sw.WriteLine("\t\t\t\telse");
                    sw.WriteLine("\t\t\t\t{");
                    sw.WriteLine("\t\t\t\t\tpInfo[GroupID + '@' + Key].SetContents(mapPos, content, dwidth, dHeight, Direct, IMGWIDTH);");
                    sw.WriteLine("\t\t\t\t}");
                    sw.WriteLine("\t\t\t\t");
                    sw.WriteLine("   \t\t   }");
                    sw.WriteLine("   \t\t   else");
                    sw.WriteLine("   \t\t   {");
                    sw.WriteLine("   \t\t\t//신규 생성\t\t  ");
                    sw.WriteLine("\t\t\t\tvar marker = new google.maps.Marker(markerOptions);");
                    // The box is compared only against the empty string, so null or undefined
                    // content still reaches the SmartInfoWindow constructor.
                    sw.WriteLine("\t\t\t\tif (content != \"\")");
                    sw.WriteLine("\t\t\t\t{");
                    sw.WriteLine("\t\t\t\t\tpInfo[GroupID + '@' + Key] = new SmartInfoWindow({position: marker.getPosition(), map: map, content: content}, dwidth, dHeight, false, false, Direct, IMGWIDTH);\t\t\t");
                    sw.WriteLine("\t\t\t\t\tif (clickmode==0 || clickmode==3)");
                    sw.WriteLine("\t\t\t\t\t    pInfo[GroupID + '@' + Key].SwitchVisible();");
                    sw.WriteLine("\t\t\t\t}");
                    // When a drag ends, the new position is saved in marker.POS and the box is
                    // re-anchored there. The host is then told with button 0 and zero coordinates;
                    // unlike the other host calls, an error here is shown in an alert.
                    sw.WriteLine("\t        google.maps.event.addListener(marker, 'dragend', function(latlng) {");
                    sw.WriteLine("\t       var drPoint = marker.getPosition();");
                    sw.WriteLine("\t           marker.POS = drPoint;");
                    sw.WriteLine("\t\t\t\t\tpInfo[GroupID + '@' + Key].SetContents(drPoint, null, null, null, null, null);");
                    sw.WriteLine("             try{");
                    sw.WriteLine("\t\t\t    \t    window.external.DoMarkerClicked(GroupID, Key, 0, 0, 0);");
                    sw.WriteLine("             }catch(e){alert(e);}");
                    sw.WriteLine("\t        });");

                    sw.WriteLine("\t\t\t\t\tgoogle.maps.event.addListener(marker, 'click', function(e) {");
                    sw.WriteLine("\t\t\t\t\tif (clickmode!=2)");
                    sw.WriteLine("\t\t\t\t\t\tpInfo[GroupID + '@' + Key].SwitchVisible();");
                    sw.WriteLine("         try{");
                    sw.WriteLine("\t\t\t\t    window.external.DoMarkerClicked(GroupID, Key, e.button, e.pageX, e.pageY);");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t\t\t\t\t});\t\t  ");
                    sw.WriteLine("\t\t\t\t\tgoogle.maps.event.addListener(marker, 'rightclick', function(e) {");
                    sw.WriteLine("         try{");
                    sw.WriteLine("\t\t\t\t        window.external.DoMarkerClicked(GroupID, Key, 1, e.pageX, e.pageY);");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t\t\t\t\t});\t\t  ");
                    sw.WriteLine("\t\t\t\t");
                    // The marker is registered only after its listeners are attached. POS keeps
                    // the position that makeMarkerChange restores after an icon swap.
                    sw.WriteLine("\t\t\t\tpMarkers[GroupID + '@' + Key] =marker; ");
                    sw.WriteLine("\t\t\t\tpMarkers[GroupID + '@' + Key].POS = mapPos; ");
                    sw.WriteLine("\t\t   }");
                    sw.WriteLine("\t\t   ");
                    // movedToMarker centres the map on the requested coordinates, not on the
                    // position read back from the marker.
                    sw.WriteLine("\t\t   if (movedToMarker)");
                    sw.WriteLine("\t\t   {");
                    sw.WriteLine("\t\t\t\tsetCenter(lat,lng);");
                    sw.WriteLine("\t\t   }");
                    sw.WriteLine("\t\t   ");
                    sw.WriteLine("\t   }");
                    sw.WriteLine("\t   ");
                    // GetAllMarkers and GetAllLines return the registered keys, each followed by
                    // '|@|', such as 'bus@12|@|bus@13|@|', or an empty string when nothing is
                    // registered.
                    sw.WriteLine("\t   function GetAllMarkers(){");
                    sw.WriteLine("    var ret = '';");
                    sw.WriteLine("    for(var ID in pMarkers)");
                    sw.WriteLine("       ret+= ID + '|@|';");
                    sw.WriteLine("    return ret;");
                    sw.WriteLine("    }");
                    sw.WriteLine("\t   function GetAllLines(){");
                    sw.WriteLine("    var ret = '';");
                    sw.WriteLine("    for(var ID in pLines)");
                    sw.WriteLine("       ret+= ID + '|@|';");
                    sw.WriteLine("    return ret;");
                    sw.WriteLine("    }");
                    sw.WriteLine("\t   function haveMarker(GroupID, Key) ");
                    sw.WriteLine("       {");
                    sw.WriteLine("\t\t\tif (pMarkers[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("           {");
                    sw.WriteLine("            return true;");
                    sw.WriteLine("           }else{");
                    sw.WriteLine("            return false;");
                    sw.WriteLine("           }");
                    sw.WriteLine("           ");
                    sw.WriteLine("       }");
                    sw.WriteLine("");
                    // GetMarkerPosition returns 'lat,lng' for the marker's current position, which
                    // after a drag is the dropped point, or an empty string for an unknown key.
                    sw.WriteLine("\t   function GetMarkerPosition(GroupID, Key) ");
                    sw.WriteLine("       {");
                    sw.WriteLine("\t\t\tif (pMarkers[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("           {");
                    sw.WriteLine("\t           var drPoint = pMarkers[GroupID + '@' + Key].getPosition();");
                    sw.WriteLine("            return drPoint.lat() + ',' + drPoint.lng();");
                    sw.WriteLine("           }else{");
                    sw.WriteLine("            return '';");
                    sw.WriteLine("           }");
                    sw.WriteLine("           ");
                    sw.WriteLine("       }");
                    sw.WriteLine("");
                    // removeMarker detaches the marker and its box from the map before deleting
                    // them from the registries, so neither stays drawn. An unknown key is ignored.
                    sw.WriteLine("\t   function removeMarker(GroupID, Key) ");
                    sw.WriteLine("       {");
                    sw.WriteLine("\t\t\tif (pMarkers[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("           {");
                    sw.WriteLine("\t\t\t  pMarkers[GroupID + '@' + Key].setMap(null);");
                    sw.WriteLine("\t\t\t  delete pMarkers[GroupID + '@' + Key];");
                    sw.WriteLine("           }");
                    sw.WriteLine("           ");
                    sw.WriteLine("           if (pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("           {\t\t\t  ");
                    sw.WriteLine("\t\t\t  pInfo[GroupID + '@' + Key].setMap(null);");
                    sw.WriteLine("\t\t\t  delete pInfo[GroupID + '@' + Key];");
                    sw.WriteLine("           }");
                    sw.WriteLine("           ");
                    sw.WriteLine("       }");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("\t   ");
                    // drawLines reads its arguments by position: 0 GroupID, 1 Key, 2 stroke
                    // colour, 3 stroke weight, 4 opacity, 5 and 6 label text, and from 7 on
                    // latitude and longitude pairs. For example,
                    // drawLines('g','k','#FF0000',3,0.8,'','',37.5,127.0,37.6,127.1) draws one
                    // segment between two points. This page does not read arguments 5 and 6.
                    sw.WriteLine("\t   function drawLines()");
                    sw.WriteLine("\t   {");
                    sw.WriteLine("\t\t\tvar GroupID = drawLines.arguments[0];");
                    sw.WriteLine("\t\t\tvar Key = drawLines.arguments[1];");
                    // removeLines deletes any earlier line for the key first, so the lookup below
                    // finds nothing and a new Polyline is created on each call.
                    sw.WriteLine("\t\t    removeLines(GroupID,Key);");
                    sw.WriteLine("\t\t\tvar pindex = 0;");
                    sw.WriteLine("\t\t\tvar pnCoordinates= new Array();");
                    // Coordinates are consumed two at a time from index 7; an odd count leaves the
                    // last latitude paired with undefined.
                    sw.WriteLine("\t\t\tfor(i=7;i<drawLines.arguments.length;i+=2)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\tpnCoordinates[pindex] = new google.maps.LatLng(drawLines.arguments[i],drawLines.arguments[i+1]);");
                    sw.WriteLine("\t\t\t\tpindex++;");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t\t");
                    sw.WriteLine("\t\t\tif (pLines[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("            {");
                    sw.WriteLine("\t\t\t\tpLines[GroupID + '@' + Key].setOptions({strokeColor:  drawLines.arguments[2], strokeOpacity: drawLines.arguments[4], strokeWeight: drawLines.arguments[3]});");
                    sw.WriteLine("\t\t\t\tpLines[GroupID + '@' + Key].setPath(pnCoordinates);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t\telse");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\tvar pPolyLine = new google.maps.Polyline({");
                    sw.WriteLine("\t\t\t\t   path: pnCoordinates,");
                    sw.WriteLine("\t\t\t\t   strokeColor:  drawLines.arguments[2],");
                    sw.WriteLine("\t\t\t\t   strokeOpacity: drawLines.arguments[4],");
                    sw.WriteLine("\t\t\t\t   strokeWeight: drawLines.arguments[3]");
                    sw.WriteLine("\t\t\t\t });");
                    sw.WriteLine("");
                    sw.WriteLine("\t\t\t\tpPolyLine.setMap(map);");
                    sw.WriteLine("\t\t\t\tpLines[GroupID + '@' + Key] = pPolyLine;");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t   }");
                    sw.WriteLine("\t   ");
                    sw.WriteLine("       function removeLines(GroupID, Key) ");
                    sw.WriteLine("       {");
                    sw.WriteLine("\t\t\tif (pLines[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("           {");
                    sw.WriteLine("\t\t\t  pLines[GroupID + '@' + Key].setMap(null);");
                    sw.WriteLine("\t\t\t  delete pLines[GroupID + '@' + Key];");
                    sw.WriteLine("           }");
                    sw.WriteLine("          ");
                    sw.WriteLine("       }");
                    sw.WriteLine("       ");
                    sw.WriteLine("\t   ");
                    sw.WriteLine("\t   ");
                    sw.WriteLine("    </script>");
                    sw.WriteLine("  </head>");
                    sw.WriteLine("  <body>");
                    sw.WriteLine("    <div id=\"map_canvas\"></div>");
                    sw.WriteLine("  </body>");
                    sw.WriteLine("</html>");
                    sw.WriteLine("");

                    iasm.File.SaveText(MapFullFileName, sw.ToString());
                }
                
                // YAHOO    
                else if (MapConfig.Company == MapCompany.Yahoo)
                {
                    // The Yahoo page offers the same function names as the Google page
                    // (makeMarker, removeMarker, drawLines, GetMapConfig and others), so the host
                    // can call either page the same way. Here the boxes are plain divs inside
                    // YCustomOverlay objects placed by ChangeMarkDesc, and a third registry,
                    // pHTML, holds those divs.
                    StringWriter sw = new StringWriter();
                    sw.WriteLine("<html>");
                    sw.WriteLine("<head>");
                    sw.WriteLine("<title>Yahoo Map API - FenbeMex</title>");
                    // The map library is loaded with MapConfig.YahooAppID appended as a query
                    // value.
                    sw.WriteLine("<script type=\"text/javascript\" src=\"http://kr.open.gugi.yahoo.com/Client/AjaxMap.php?v=3.7&appid=" + MapConfig.YahooAppID + "\"></script>");
                    
                    sw.WriteLine("    <style type=\"text/css\">");
                    // As on the Google page, html, body and the map div fill the whole browser
                    // area with no margin.
                    sw.WriteLine("      html, body, #mapdiv {");
                    sw.WriteLine("        margin: 0;");
                    sw.WriteLine("        padding: 0;");
                    sw.WriteLine("        height: 100%;");
                    sw.WriteLine("        width: 100%;");
                    sw.WriteLine("      }");
                    sw.WriteLine("    </style>");
                    
                    sw.WriteLine("</head>");
                    // startMap runs from the body onload handler, after the inline script below
                    // has created the map. The context menu is suppressed, so a right click on the
                    // page opens no browser menu.
                    sw.WriteLine("<body onload='javascript:startMap();'  oncontextmenu='return false'>");
                    sw.WriteLine("<div id=\"mapdiv\"></div>");
                    sw.WriteLine("<script type=\"text/javascript\">");
                    // The YMap object is created while the page is parsed, before onload; startMap
                    // configures it later.
                    sw.WriteLine("\tvar map = new YMap(document.getElementById('mapdiv'));");
                    sw.WriteLine("\t");
                    sw.WriteLine(" var pMarkers = new Object();");
                    sw.WriteLine(" var pInfo = new Object();");
                    sw.WriteLine(" var pHTML = new Object();");
                    sw.WriteLine(" var pLines = new Object();");
                    // tSpace is a vertical adjustment subtracted in each ChangeMarkDesc case and
                    // is 0 here. tHaveDragMarker becomes true once a draggable marker is made, and
                    // nothing in the page sets it back.
                    sw.WriteLine(" var DescSpace = " + DescSpace.ToString() + ";");
                    sw.WriteLine(" var tSpace = 0;");
                    sw.WriteLine(" var tHaveDragMarker = false;");

                    // Map clicks are routed to ClickMapPosition as soon as the script runs.
                    sw.WriteLine(" YEvent.Capture(map, EventsList.MouseClick, ClickMapPosition);");
                    
                    // ClickMapPosition does nothing until a draggable marker has been made. After
                    // that, a click moves each marker with CanDragMarker set to the clicked point,
                    // re-places its box and reports it to the host with button 0 and zero
                    // coordinates. With two draggable markers, one click moves both onto the same
                    // spot.
                    sw.WriteLine(" function ClickMapPosition(_e, _c){ ");
                    sw.WriteLine("  if (!tHaveDragMarker)return;");
                    
                    sw.WriteLine("     var currentGeoPoint = new YGeoPoint( _c.Lat, _c.Lon );");

                    // Markers are visited in the key order of the pMarkers object.
                    sw.WriteLine("     for(var ID in pMarkers)");
                    sw.WriteLine("     {");
                    sw.WriteLine("         if (pMarkers[ID].CanDragMarker)");
                    sw.WriteLine("         {");
                    sw.WriteLine("             pMarkers[ID].setYGeoPoint(currentGeoPoint);");
                    sw.WriteLine("             pMarkers[ID].XYGeoPoint = currentGeoPoint;");
                    sw.WriteLine("\t            ChangeMarkDesc(ID);");
                    sw.WriteLine("             try{");
                    sw.WriteLine("\t\t\t    \t    window.external.DoMarkerClicked(pMarkers[ID].GroupID, pMarkers[ID].Key, 0, 0, 0);");
                    sw.WriteLine("             }catch(e){alert(e);}");
                    sw.WriteLine("         }");
                    sw.WriteLine("     ");
                    sw.WriteLine("     ");
                    sw.WriteLine("     }");
                    sw.WriteLine("  }");
                    sw.WriteLine("\t");

                    // setZoom, setCenter and both ZoomAndCenter versions end with CheckAllMarker.
                    // The boxes are placed by pixel offsets converted back to coordinates, and a
                    // coordinate offset computed at one zoom no longer matches the same pixel gap
                    // at another.
                    sw.WriteLine("function setZoom(newZoom)");
                    sw.WriteLine("{");
                    sw.WriteLine("     map.setZoomLevel(newZoom);");
                    sw.WriteLine("     CheckAllMarker();");
                    sw.WriteLine("}");
                    sw.WriteLine("");

                    // setCenter keeps the current zoom and redraws centred on the new point.
                    sw.WriteLine("function setCenter(lat,lng)");
                    sw.WriteLine("{");
                    sw.WriteLine("\t\tvar GeoPoint = new YGeoPoint(lat, lng);");
                    sw.WriteLine("\t\tvar zoom = map.getZoomLevel();");
                    
                    sw.WriteLine("\t\tmap.drawZoomAndCenter(GeoPoint, zoom);");
                    sw.WriteLine("     CheckAllMarker();");
                    sw.WriteLine("}");

                    // Two functions named ZoomAndCenter are declared. A later function declaration
                    // replaces an earlier one of the same name, so calls reach the three-argument
                    // version, and a two-argument call passes its zoom as Lon and leaves Zoom
                    // undefined.
                    sw.WriteLine("\tfunction ZoomAndCenter(LocationName, Zoom){");
                    sw.WriteLine("\t\tmap.drawZoomAndCenter(LocationName, Zoom);");
                    sw.WriteLine("     CheckAllMarker();");
                    sw.WriteLine("\t}");

                    sw.WriteLine("\tfunction ZoomAndCenter(Lat, Lon, Zoom){");
                    sw.WriteLine("\t\tvar GeoPoint = new YGeoPoint(Lat, Lon);");
                    sw.WriteLine("\t\tmap.drawZoomAndCenter(GeoPoint, Zoom);");                    
                    sw.WriteLine("     CheckAllMarker();");
                    sw.WriteLine("\t}");

                    // Same '|@|'-terminated format as on the Google page, with the map type taken
                    // from getCurrentMapType.
                    sw.WriteLine("\t  function GetMapConfig()");
                    sw.WriteLine("\t  {");
                    sw.WriteLine("\t\tvar ret = \"\";");
                    sw.WriteLine("\t\tret += map.getCenterLatLon().Lat + \"|@|\"");
                    sw.WriteLine("\t\tret += map.getCenterLatLon().Lon + \"|@|\"");
                    sw.WriteLine("\t\tret += map.getZoomLevel() + \"|@|\"");
                    sw.WriteLine("\t\tret += map.getCurrentMapType() + \"|@|\"");
                    sw.WriteLine("\t\treturn ret;");
                    sw.WriteLine("\t  }");

                    // DoSize resizes the map to wid by hei. When init is false it first re-centres
                    // on the current centre, and that also re-places the boxes through
                    // CheckAllMarker.
                    sw.WriteLine("\tfunction DoSize(wid, hei, init){");
                    sw.WriteLine("   if (!init){");
                    sw.WriteLine("     var cent = map.getCenterLatLon();");
                    sw.WriteLine("     setCenter(cent.Lat, cent.Lon);");
                    sw.WriteLine("   }");
                    sw.WriteLine("   var newSIze = new YSize(wid,hei);");
                    sw.WriteLine("   map.resizeTo(newSIze);");
                    sw.WriteLine(" }");

                    // 설정
                    sw.WriteLine(" //초기화 함수");
                    // startMap adds the type, zoom and pan controls and sets the type from
                    // MapConfig.ToY27MapName(isSearchMap), which is pasted in as script text. It
                    // centres on the start point at the chosen zoom and hooks changeZoom to
                    // CheckAllMarker, so boxes are re-placed after each zoom change. Finally it
                    // reports MapLoadedComplete to the host.
                    sw.WriteLine("\tfunction startMap(){");
                    sw.WriteLine("\t\tmap.addTypeControl();");
                    sw.WriteLine("\t\tmap.addZoomLong();");
                    sw.WriteLine("\t\tmap.addPanControl();");
                    sw.WriteLine("\t\tmap.setMapType(" + MapConfig.ToY27MapName(isSearchMap) + ");");
                    sw.WriteLine("\t\tvar startGeoPoint = new YGeoPoint(" + MapConfig.StartLat + ", " + MapConfig.StartLon + ");");
                    sw.WriteLine("\t\tmap.drawZoomAndCenter(startGeoPoint, " + tStartZoom.ToString() + ");");
                    
                    sw.WriteLine("     YEvent.Capture(map, \"changeZoom\", CheckAllMarker);");

                    sw.WriteLine("");
                    sw.WriteLine("\t\tCheckAllMarker();");
                    sw.WriteLine("         try{");
                    sw.WriteLine("     window.external.MapLoadedComplete();");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t}");
                    sw.WriteLine("");

                    // GetAllMarkers and GetAllLines behave as on the Google page: registered keys,
                    // each followed by '|@|', or empty when none exist.
                    sw.WriteLine("\t   function GetAllMarkers(){");
                    sw.WriteLine("    var ret = '';");
                    sw.WriteLine("    for(var ID in pMarkers)");
                    sw.WriteLine("       ret+= ID + '|@|';");
                    sw.WriteLine("    return ret;");
                    sw.WriteLine("    }");

                    sw.WriteLine("\t   function GetAllLines(){");
                    sw.WriteLine("    var ret = '';");
                    sw.WriteLine("    for(var ID in pLines)");
                    sw.WriteLine("       ret+= ID + '|@|';");
                    sw.WriteLine("    return ret;");
                    sw.WriteLine("    }");

                    sw.WriteLine("\t   function GetMarkerPosition(GroupID, Key) ");
                    sw.WriteLine("       {");
                    sw.WriteLine("\t\t\tif (pMarkers[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("           {");
                    // The position comes from XYGeoPoint, the point stored on the marker object by
                    // makeMarker, ChangeMarkDesc and ClickMapPosition.
                    sw.WriteLine("            return pMarkers[GroupID + '@' + Key].XYGeoPoint.Lat + ',' + pMarkers[GroupID + '@' + Key].XYGeoPoint.Lon;");
                    sw.WriteLine("           }else{");
                    sw.WriteLine("            return '';");
                    sw.WriteLine("           }");
                    sw.WriteLine("           ");
                    sw.WriteLine("       }");
                    sw.WriteLine("");
                    sw.WriteLine("\t   //마커가 있는지 확인 합니다.");
                    sw.WriteLine("\t   function haveMarker(GroupID, Key) ");
                    sw.WriteLine("       {");
                    // haveMarker asks the map for an overlay with the combined key instead of
                    // reading pMarkers, so its answer depends on the id that makeMarker gives to
                    // YMarker.
                    sw.WriteLine("\t    var obj = map.getMarkerObject(GroupID + '@' + Key);");
                    sw.WriteLine("\t\t\tif (obj != undefined)");
                    sw.WriteLine("           {");
                    sw.WriteLine("            return true;");
                    sw.WriteLine("           }else{");
                    sw.WriteLine("            return false;");
                    sw.WriteLine("           }");
                    sw.WriteLine("           ");
                    sw.WriteLine("       }");
                    sw.WriteLine("");
                    sw.WriteLine("\t//지도에 마커 한개를 제거 합니다.");
                    // removeMarker takes the marker and box overlays off the map and drops all
                    // three registry entries for the key; an unknown key is ignored.
                    sw.WriteLine("\tfunction removeMarker(GroupID, Key){");
                    sw.WriteLine("\t    if (pMarkers[GroupID + '@' + Key] != undefined){");
                    sw.WriteLine("\t        map.removeOverlay(pMarkers[GroupID + '@' + Key]);");
                    sw.WriteLine("\t        delete pMarkers[GroupID + '@' + Key];");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t    if (pInfo[GroupID + '@' + Key] != undefined){");
                    sw.WriteLine("\t        map.removeOverlay(pInfo[GroupID + '@' + Key]);");
                    sw.WriteLine("\t        delete pInfo[GroupID + '@' + Key];");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t    if (pHTML[GroupID + '@' + Key] != undefined){");
                    sw.WriteLine("\t        delete pHTML[GroupID + '@' + Key];");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t}");
                    sw.WriteLine("\t");
                    sw.WriteLine("\t//지도에 라인 한개를 제거 합니다.");
                    sw.WriteLine("\tfunction removeLines(GroupID, Key){");
                    // removeLines finds the polyline through the map by the id that drawLines
                    // assigns, removes it and drops its pLines entry.
                    sw.WriteLine("\t    var obj = map.getPolylineObject(GroupID + '@' + Key);");
                    sw.WriteLine("\t    if (obj != undefined){");
                    sw.WriteLine("\t        map.removeOverlay(obj);");
                    sw.WriteLine("\t        delete pLines[GroupID + '@' + Key];");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t}");
                    sw.WriteLine("\t");
                    sw.WriteLine("");

                    // CheckAllMarker calls ChangeMarkDesc with only an ID for each registered
                    // marker, so each box is re-placed from its stored point, size and side
                    // without changing any of them.
                    sw.WriteLine("function CheckAllMarker()");
                    sw.WriteLine("{");
                    sw.WriteLine("");
                    sw.WriteLine("\tfor(var ID in pMarkers)");
                    sw.WriteLine("\t{");
                    sw.WriteLine("   \t    ChangeMarkDesc(ID);\t\t");
                    sw.WriteLine("\t}");
                    sw.WriteLine("");
                    sw.WriteLine("}");
                    sw.WriteLine("");

                    // ChangeMarkDesc applies optional changes and then re-places the box. A new
                    // lat and lng move the marker and its XYGeoPoint. contentWidth with
                    // contentHeight replace the stored size. mimage with imgWidth swap the icon
                    // and the stored image size. content replaces the div HTML. Arguments left
                    // undefined keep the stored values.
                    sw.WriteLine("function ChangeMarkDesc(ID, lat, lng, movedToMarker, content, mimage, imgWidth, contentWidth, contentHeight)");
                    sw.WriteLine("{");
                    sw.WriteLine("");
                    // Both coordinates must be present and neither null nor undefined for the
                    // marker to move; one coordinate alone changes nothing.
                    sw.WriteLine("\t\tif (lat != undefined && lng != undefined && lat != null && lng != null)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("    \t\t    var newYGeoPoint = new YGeoPoint(lat, lng);");
                    sw.WriteLine("\t\t        pMarkers[ID].setYGeoPoint(newYGeoPoint);");
                    sw.WriteLine("\t\t        pMarkers[ID].XYGeoPoint = newYGeoPoint;");
                    sw.WriteLine("\t");
                    sw.WriteLine("\t\t}else{");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("");
                    // Width and height are applied only as a pair; makeMarkerDescSize passes both.
                    sw.WriteLine("\t\tif (contentWidth != undefined && contentHeight != undefined)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\tpMarkers[ID].DescWidth = contentWidth;");
                    sw.WriteLine("\t\t\tpMarkers[ID].DescHeight = contentHeight;");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t\t");
                    // A new image needs both mimage and imgWidth; makeMarkerChange passes them
                    // together, and an undefined image leaves the icon as it was.
                    sw.WriteLine("\t\tif (mimage != undefined && imgWidth != undefined)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t    var new_image = new YImage(mimage, new YSize(imgWidth,imgWidth), null, new YCoordPoint(-imgWidth/2,imgWidth/2));");
                    sw.WriteLine("\t\t    pMarkers[ID].changeImage(new_image);");
                    sw.WriteLine("\t\t    pMarkers[ID].imgSize = imgWidth;");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("");
                    // These locals are read after the updates above, so the placement uses the new
                    // size, image size and point.
                    sw.WriteLine("\t    var MarkLL = pMarkers[ID].getCoordPoint();\t");
                    sw.WriteLine("\t\tvar Direct = pMarkers[ID].Direct;\t\t");
                    sw.WriteLine("\t\tvar imgSize  = pMarkers[ID].imgSize;\t\t");
                    sw.WriteLine("\t\tvar DescWidth = pMarkers[ID].DescWidth;");
                    sw.WriteLine("\t\tvar DescHeight = pMarkers[ID].DescHeight;");
                    sw.WriteLine("\t\tvar XYGeoPoint = pMarkers[ID].XYGeoPoint;");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    // The div size is written on each call and its HTML is replaced only when
                    // content is given; both steps are skipped when the ID has no content div.
                    sw.WriteLine("\t\tif (pHTML[ID] != undefined)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t    pHTML[ID].style.width = DescWidth;");
                    sw.WriteLine("\t\t    pHTML[ID].style.height = DescHeight;");
                    sw.WriteLine("\t\t    ");

                    sw.WriteLine("\t\t\tif (content !=  undefined)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t    pHTML[ID].innerHTML = content;");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t");
                    sw.WriteLine("");
                    // The box corner is computed in screen pixels from the marker's stored point
                    // and then converted back to a coordinate for the overlay. With the marker at
                    // (400, 300), DescSpace 5, DescWidth 200, DescHeight 100, imgSize 32 and
                    // tSpace 0: Direct 0 (left) gives (179, 250), 1 (top) gives (300, 179), 2
                    // (right) gives (421, 250) and 3 (bottom) gives (300, 321). A Direct outside 0
                    // to 3 leaves the box where it was.
                    sw.WriteLine("\t\tif (pInfo[ID] != undefined)");
                    sw.WriteLine("\t\t{");
                    // MarkLL is recomputed here from XYGeoPoint, so the getCoordPoint value read
                    // above does not affect the placement.
                    sw.WriteLine("\t        MarkLL = map.convertLatLonXY(pMarkers[ID].XYGeoPoint);\t");
                    sw.WriteLine("\t        var MarkLL2 = pMarkers[ID].getCoordPoint();\t");
                    sw.WriteLine("\t\t\tif (Direct == 0)");
                    sw.WriteLine("\t\t\t{\t");
                    sw.WriteLine("\t\t\t\t//LEFT");
                    sw.WriteLine("\t\t\t\tvar MarkPos = new YCoordPoint(MarkLL.x - DescSpace - DescWidth - imgSize/2 , MarkLL.y - tSpace  - DescHeight/2);");
                    sw.WriteLine("\t\t\t\tvar DescLL = map.convertXYLatLon(MarkPos);");
                    sw.WriteLine("\t\t\t\tpInfo[ID].setYGeoPoint(DescLL);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t\telse if (Direct == 1)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\t//TOP");
                    sw.WriteLine("\t\t\t\tvar MarkPos = new YCoordPoint(MarkLL.x  - DescWidth/2 , MarkLL.y - tSpace - DescSpace - DescHeight - imgSize/2);");
                    sw.WriteLine("\t\t\t\tvar DescLL = map.convertXYLatLon(MarkPos);");
                    sw.WriteLine("\t\t\t\tpInfo[ID].setYGeoPoint(DescLL);");
                    sw.WriteLine("\t\t\t}\t\t\t");
                    sw.WriteLine("\t\t\telse if (Direct == 2)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\t//RIGHT");
                    sw.WriteLine("\t\t\t\tvar MarkPos = new YCoordPoint(MarkLL.x + imgSize/2 + DescSpace , MarkLL.y - tSpace -  DescHeight/2);");
                    sw.WriteLine("\t\t\t\tvar DescLL = map.convertXYLatLon(MarkPos);");
                    sw.WriteLine("\t\t\t\tpInfo[ID].setYGeoPoint(DescLL);");
                    sw.WriteLine("\t\t\t}\t\t\t");
                    sw.WriteLine("\t\t\telse if (Direct == 3)");
                    sw.WriteLine("\t\t\t{");
                    sw.WriteLine("\t\t\t\t//BOTTOM");
                    sw.WriteLine("\t\t\t\tvar MarkPos = new YCoordPoint(MarkLL.x  - DescWidth/2 , MarkLL.y - tSpace + imgSize/2 + DescSpace);");
                    sw.WriteLine("\t\t\t\tvar DescLL = map.convertXYLatLon(MarkPos);");
                    sw.WriteLine("\t\t\t\tpInfo[ID].setYGeoPoint(DescLL);");
                    sw.WriteLine("\t\t\t}");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("");
                    sw.WriteLine("}");
                    sw.WriteLine("");


                    sw.WriteLine("\t//지도에 Marker를 추가 또는 변경 합니다");
                    // makeMarker first removes anything under the key, then builds a marker with
                    // id GroupID + '@' + Key. The marker gets an optional centred image, a label,
                    // optional hover text, an optional click window from YahooDesc, and a content
                    // box when content is not empty. It stores the settings that later calls read
                    // on the marker, adds and registers it, applies the starting click-mode state
                    // and places the box.
                    sw.WriteLine("\tfunction makeMarker(GroupID, Key, Lat, Lon, Label, movedToMarker, onOverHtml, img, imgW, content, dwidth, dHeight,  clickmode,  Direct,  vis, DescFreeMove, CanDragMarker, YahooDesc){");
                    sw.WriteLine("\t    removeMarker(GroupID ,  Key);");
                    sw.WriteLine("\t    var obj = map.getMarkerObject(GroupID + '@' + Key);");
                    sw.WriteLine("\t    var newMarker = null;");
                    sw.WriteLine("\t    var haveMarker = false;");
                    // imgH is assigned without var, so it is a page-level variable; the image is
                    // square, imgW by imgW.
                    sw.WriteLine("\t    imgH = imgW;");
                    sw.WriteLine("\t    if (CanDragMarker) tHaveDragMarker= true;");
                    sw.WriteLine("     var new_image  = null;");
                    sw.WriteLine("     if (img != ''){");
                    sw.WriteLine("\t\t    new_image = new YImage(img, new YSize(imgW,imgH), null, new YCoordPoint(-imgW/2,imgH/2));");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t    var geoPoint = new YGeoPoint(Lat, Lon);");
                    // When the map still returns an overlay for the id, that overlay is reused and
                    // moved to the new point instead of being rebuilt.
                    sw.WriteLine("\t    if(obj == undefined){");
                    sw.WriteLine("\t        newMarker= new YMarker(geoPoint,new_image,GroupID + '@' + Key);");
                    sw.WriteLine("\t    }else{");
                    // haveMarker is false in both branches, so the addLabel and addAutoExpand
                    // calls below are the ones that run, and the event handlers further down are
                    // attached on each makeMarker call. This local also hides the page function
                    // haveMarker inside makeMarker.
                    sw.WriteLine("\t        haveMarker = false;");
                    sw.WriteLine("\t        newMarker = obj;");
                    sw.WriteLine("\t        newMarker.setYGeoPoint(geoPoint);");
                    sw.WriteLine("\t    }");
                    // vis shows or hides the marker itself, and acts only when the marker's hidden
                    // state differs from the request.
                    sw.WriteLine("\t    if (vis && newMarker.ishidden()){");
                    sw.WriteLine("\t        newMarker.unhide();");
                    sw.WriteLine("\t    }else if (!vis && !newMarker.ishidden()){");
                    sw.WriteLine("\t        newMarker.hide();");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t    newMarker.setSmartWindowColor('grey')");
                    sw.WriteLine("\t    if (Label != ''){");
                    sw.WriteLine("\t        if (!haveMarker){");
                    // Label is wrapped in an 11px span; an empty Label still adds an empty label.
                    sw.WriteLine("\t            newMarker.addLabel(\"<span style='font:11px 나눔고딕,나눔고딕;line-height:160%;'>\" + Label + \"</span>\")");
                    sw.WriteLine("\t        }else{");
                    sw.WriteLine("\t            newMarker.reLabel(\"<span style='font:11px 나눔고딕,나눔고딕;line-height:160%;'>\" + Label + \"</span>\")");
                    sw.WriteLine("\t        }");
                    sw.WriteLine("\t    }else{");
                    sw.WriteLine("\t        if (!haveMarker){");
                    sw.WriteLine("\t            newMarker.addLabel('');");
                    sw.WriteLine("\t        }else{");
                    sw.WriteLine("\t            newMarker.reLabel('');");
                    sw.WriteLine("\t        }");
                    sw.WriteLine("\t    }");

                    // onOverHtml, when not empty, is attached as auto-expanding text in a 12px
                    // span.
                    sw.WriteLine("\t    if (onOverHtml != ''){");
                    sw.WriteLine("\t        if (haveMarker){");
                    sw.WriteLine("\t            newMarker.updateSmartWindow(\"<span style='font:12px 나눔고딕,나눔고딕;line-height:160%;'>\" + onOverHtml + \"</span>\");");
                    sw.WriteLine("\t        }else{");
                    sw.WriteLine("\t            newMarker.addAutoExpand(\"<span style='font:12px 나눔고딕,나눔고딕;line-height:160%;'>\" + onOverHtml + \"</span>\");");
                    sw.WriteLine("\t        }");
                    sw.WriteLine("\t    }");

                    // YahooDesc, when not empty, becomes a smart window. A clickmode of 1 or more
                    // opens it at once, and a left click opens it again unless clickmode is 2.
                    sw.WriteLine("\t    if (YahooDesc != ''){");
                    sw.WriteLine("\t        var markerMarkup = \"<span style='font:12px 나눔고딕,나눔고딕;line-height:160%;'>\" + YahooDesc + \"</span>\";");
                    sw.WriteLine("\t        if (clickmode>=1)");
                    sw.WriteLine("\t    \t    newMarker.openSmartWindow(markerMarkup);");
                    sw.WriteLine("\t        YEvent.Capture(newMarker, EventsList.MouseClick,");
                    sw.WriteLine("\t        function(){");
                    // event here is the browser's global window.event, read inside the handler
                    // rather than passed in as a parameter.
                    sw.WriteLine("\t            if ((event.button==0) && markerMarkup != '')");
                    sw.WriteLine("\t                {");
                    sw.WriteLine("\t                   if (clickmode==2) return;");
                    sw.WriteLine("\t    \t   \t       newMarker.openSmartWindow(markerMarkup);");
                    sw.WriteLine("\t                }");
                    sw.WriteLine("\t    \t});");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t    ");
                    // content, when not empty, goes into a div wrapped in a YCustomOverlay at the
                    // marker's point. The overlay is kept in pInfo and the div in pHTML, and
                    // ChangeMarkDesc later moves the overlay and resizes the div.
                    sw.WriteLine("\t    if (content != ''){");

                    sw.WriteLine("\t        // custom object handling");
                    sw.WriteLine("\t        if (pHTML[GroupID + '@' + Key] != null && pHTML[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("             alert('이미 있음');");

                    // The div gets the id key + 'div', such as 'bus@12div', and a 100 by 100 style
                    // that ChangeMarkDesc replaces with DescWidth and DescHeight.
                    sw.WriteLine("\t        var ob = YUtility.createNode('div',GroupID + '@' + Key + 'div');");
                    sw.WriteLine("\t        var os = {");
                    sw.WriteLine("\t\t\t    zIndex:0,");
                    sw.WriteLine("\t\t\t    width:100,");
                    sw.WriteLine("\t\t\t    height:100,");
                    sw.WriteLine("\t\t    \tborderColor:'',");
                    sw.WriteLine("\t\t\t    borderStyle:'none',");
                    sw.WriteLine("\t\t\t    borderWidth:2");
                    sw.WriteLine("\t\t\t};");
                    sw.WriteLine("\t        YUtility.setStyle(ob,os);");
                    sw.WriteLine("\t        YUtility.appendNode(ob);");
                    sw.WriteLine("\t        ob.innerHTML = content;");
                    sw.WriteLine("\t        var mo = new YCustomOverlay(geoPoint);");
                    sw.WriteLine("\t        YUtility.appendNode(mo,ob);");
                    sw.WriteLine("\t        map.addOverlay(mo);");
                    sw.WriteLine("\t        pInfo[GroupID + '@' + Key] = mo;");
                    sw.WriteLine("\t        pHTML[GroupID + '@' + Key] = ob;");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t    ");
                    // These properties are the per-marker state read later: Direct, imgSize,
                    // DescWidth, DescHeight and XYGeoPoint by ChangeMarkDesc; Name and ClickMode
                    // by ClickedMarker, which adds DescVisible; CanDragMarker, GroupID and Key by
                    // ClickMapPosition.
                    sw.WriteLine("\t\tnewMarker.GroupID = GroupID;");
                    sw.WriteLine("\t\tnewMarker.Key = Key;");
                    sw.WriteLine("\t\tnewMarker.Name = GroupID + '@' + Key;");
                    sw.WriteLine("\t\tnewMarker.Direct = Direct;");
                    sw.WriteLine("\t\tnewMarker.imgSize = imgW;");
                    sw.WriteLine("\t\tnewMarker.DescWidth = dwidth;");
                    sw.WriteLine("\t\tnewMarker.DescHeight = dHeight;");
                    sw.WriteLine("\t\tnewMarker.XYGeoPoint = geoPoint;");
                    sw.WriteLine("\t\tnewMarker.ClickMode = clickmode;");
                    sw.WriteLine("\t\tnewMarker.CanDragMarker = CanDragMarker;");

                    sw.WriteLine("\t  if (!haveMarker){");
                    sw.WriteLine("\t    //Mouse Right Check");
                    // Releasing the right button reports button 1, a left click runs ClickedMarker
                    // and reports button 0, and a double click reports 2 to the host through
                    // DoMarkerClicked.
                    sw.WriteLine("\t    YEvent.Capture(newMarker, EventsList.MouseUp,");
                    sw.WriteLine("\t    function(){");
                    sw.WriteLine("\t\t    if (event.button!=2)return;");
                    sw.WriteLine("\t\t    var clicked = 1;");
                    sw.WriteLine("\t\t    //ClickedMarker(newMarker, clicked);");
                    sw.WriteLine("         try{");
                    sw.WriteLine("\t\t    window.external.DoMarkerClicked(GroupID, Key, clicked, event.pageX, event.pageY);");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t    });");
                    sw.WriteLine("");
                    sw.WriteLine("\t    //Mouse Left Check");
                    sw.WriteLine("\t    YEvent.Capture(newMarker, EventsList.MouseClick,");
                    sw.WriteLine("\t    function(){");
                    sw.WriteLine("\t\t    if (event.button!=0)return;");
                    sw.WriteLine("\t\t    ClickedMarker(newMarker, event.button);");
                    sw.WriteLine("         try{");
                    sw.WriteLine("\t\t        window.external.DoMarkerClicked(GroupID, Key, event.button, event.pageX, event.pageY);");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t    });");
                    sw.WriteLine("");
                    sw.WriteLine("\t    YEvent.Capture(newMarker, EventsList.MouseDoubleClick,");
                    sw.WriteLine("\t    function(){");
                    sw.WriteLine("\t\t    //ClickedMarker(newMarker, 2);");
                    sw.WriteLine("         try{");
                    sw.WriteLine("\t\t    window.external.DoMarkerClicked(GroupID, Key, 2, event.pageX, event.pageY);");
                    sw.WriteLine("         }catch(e){}");
                    sw.WriteLine("\t});");
                    sw.WriteLine("");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t");
                    sw.WriteLine("\t    //ADD");
                    // The marker has to be in pMarkers before ChangeMarkDesc runs, because
                    // ChangeMarkDesc looks it up by ID.
                    sw.WriteLine("\t    map.addOverlay(newMarker);");
                    sw.WriteLine("\t    pMarkers[GroupID + '@' + Key] = newMarker;");
                    
                    // ClickedMarker with 0 sets the starting state of the box for the marker's
                    // click mode before any user click; ChangeMarkDesc then positions the box.
                    sw.WriteLine("\t    ClickedMarker(newMarker, 0);");

                    sw.WriteLine("\t    ChangeMarkDesc(GroupID + '@' + Key);");
                    // RefreshMap ends the call, so every box is re-placed, not just this one.
                    sw.WriteLine("\t    RefreshMap();");

                    sw.WriteLine("\t}");
                    sw.WriteLine("\t");

                    // RefreshMap re-centres on the current centre. That redraws the map and,
                    // through setCenter, re-places each box.
                    sw.WriteLine(" function RefreshMap(){");
                    sw.WriteLine("    var cent = map.getCenterLatLon();");
                    sw.WriteLine("    setCenter(cent.Lat, cent.Lon);");
                    sw.WriteLine(" }");

                    // ClickedMarker keeps box visibility in DescVisible: undefined before the
                    // first call, then 0 for hidden or 1 for shown. It ignores its clicked
                    // argument. Traced from makeMarker's first call: mode 0 hides the box and each
                    // later click shows it; mode 1 shows it and clicks toggle; mode 2 shows it and
                    // keeps it shown; mode 3 hides it and clicks toggle. Markers without a content
                    // div are untouched.
                    sw.WriteLine("function ClickedMarker(newMarker, clicked)");
                    sw.WriteLine("{");
                    sw.WriteLine("      //alert(clicked + ' ' + newMarker.Direct);");
                    sw.WriteLine("");

                    sw.WriteLine("      if (newMarker.ClickMode == 0)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t   if (pHTML[newMarker.Name] != undefined)");
                    sw.WriteLine("\t  {");
                    sw.WriteLine("   \t     if (newMarker.DescVisible != undefined)");
                    sw.WriteLine("\t     {");
                    sw.WriteLine("\t\tpHTML[newMarker.Name].style.display='';");
                    sw.WriteLine("                newMarker.DescVisible = 1;");
                    sw.WriteLine("\t     }else{");
                    sw.WriteLine("\t\tpHTML[newMarker.Name].style.display='none';");
                    sw.WriteLine("\t\tnewMarker.DescVisible = 0;");
                    sw.WriteLine("\t     }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("      }");
                    sw.WriteLine("      else if (newMarker.ClickMode == 1)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t  if (pHTML[newMarker.Name] != undefined)");
                    sw.WriteLine("\t  {");
                    sw.WriteLine("   \t     if (newMarker.DescVisible == undefined)");
                    sw.WriteLine("\t     {");
                    sw.WriteLine("\t\tpHTML[newMarker.Name].style.display='';");
                    sw.WriteLine("                newMarker.DescVisible = 1;");
                    sw.WriteLine("\t     }else{");
                    sw.WriteLine("\t\tif (newMarker.DescVisible==1)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t    newMarker.DescVisible =0;");
                    sw.WriteLine("\t            pHTML[newMarker.Name].style.display='none';");
                    sw.WriteLine("\t\t}else{");
                    sw.WriteLine("\t\t    newMarker.DescVisible =1;");
                    sw.WriteLine("                    pHTML[newMarker.Name].style.display='';");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t     }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  return;");
                    sw.WriteLine("      }");

                    sw.WriteLine("      else if (newMarker.ClickMode == 2)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t  if (pHTML[newMarker.Name] != undefined)");
                    sw.WriteLine("\t  {");
                    sw.WriteLine("   \t     if (newMarker.DescVisible != 1)");
                    sw.WriteLine("\t     {");
                    sw.WriteLine("\t\tpHTML[newMarker.Name].style.display='';");
                    sw.WriteLine("                newMarker.DescVisible = 1;");
                    sw.WriteLine("\t     }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  return;");
                    sw.WriteLine("      }");
                    sw.WriteLine("      else if (newMarker.ClickMode == 3)");
                    sw.WriteLine("      {");
                    sw.WriteLine("\t  if (pHTML[newMarker.Name] != undefined)");
                    sw.WriteLine("\t  {");
                    sw.WriteLine("   \t     if (newMarker.DescVisible == undefined)");
                    sw.WriteLine("\t     {");
                    sw.WriteLine("\t\tpHTML[newMarker.Name].style.display='none';");
                    sw.WriteLine("                newMarker.DescVisible = 0;");
                    sw.WriteLine("\t     }else{");
                    sw.WriteLine("\t\tif (newMarker.DescVisible==1)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t    newMarker.DescVisible =0;");
                    sw.WriteLine("\t            pHTML[newMarker.Name].style.display='none';");
                    sw.WriteLine("\t\t}else{");
                    sw.WriteLine("\t\t    newMarker.DescVisible =1;");
                    sw.WriteLine("                    pHTML[newMarker.Name].style.display='';");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("\t     }");
                    sw.WriteLine("\t  }");
                    sw.WriteLine("\t  return;");
                    sw.WriteLine("      }");

                    sw.WriteLine("");
                    sw.WriteLine("}");                    
                    sw.WriteLine("");
                    
                    
       
                    sw.WriteLine("");
                    sw.WriteLine("//마커 정보 방향만 변경");
                    // makeMarkerVisible shows or hides only the content div and leaves the
                    // marker's DescVisible unchanged, so the next click in mode 1 or 3 toggles
                    // from the old state.
                    sw.WriteLine("function makeMarkerVisible(GroupID, Key, vis)");
                    sw.WriteLine("{");
                    sw.WriteLine("\tif (pHTML[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("\t{");
                    sw.WriteLine("\t    if (vis)");
                    sw.WriteLine("\t    {");
                    sw.WriteLine("\t\t    pHTML[GroupID + '@' + Key].style.display = '';");
                    sw.WriteLine("\t    }else{");
                    sw.WriteLine("\t\t    pHTML[GroupID + '@' + Key].style.display = 'none';");
                    sw.WriteLine("\t    }");
                    sw.WriteLine("\t}");
                    sw.WriteLine("}");
                    sw.WriteLine("");

                    sw.WriteLine("");
                    sw.WriteLine("//마커 정보 방향만 변경");
                    // makeMarkerDirect stores the new side and re-places the box when both marker
                    // and box are registered; RefreshMap runs in either case.
                    sw.WriteLine("function makeMarkerDirect(GroupID, Key, Direct)");
                    sw.WriteLine("{");
                    sw.WriteLine("\tif (pMarkers[GroupID + '@' + Key] != undefined && pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("\t{");
                    sw.WriteLine("\t\tpMarkers[GroupID + '@' + Key].Direct = Direct;");
                    sw.WriteLine("\t        ChangeMarkDesc(GroupID + '@' + Key);");
                    sw.WriteLine("\t}");
                    sw.WriteLine("\t    RefreshMap();");
                    sw.WriteLine("}");
                    sw.WriteLine("");

                    sw.WriteLine("//마커 설명만 변경");
                    // Desc is passed as ChangeMarkDesc's content argument and replaces the div
                    // HTML; an undefined Desc leaves the HTML as it is.
                    sw.WriteLine("function makeMarkerDesc(GroupID, Key, Desc)");
                    sw.WriteLine("{");
                    sw.WriteLine("\tif (pMarkers[GroupID + '@' + Key] != undefined && pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("\t{");
                    sw.WriteLine("\t        ChangeMarkDesc(GroupID + '@' + Key, undefined, undefined, undefined, Desc);");
                    sw.WriteLine("\t}");
                    sw.WriteLine("\t    RefreshMap();");
                    sw.WriteLine("}");
                    sw.WriteLine("");

                    sw.WriteLine("//마커 설명 크기만 변경");
                    // nWidth and nHeight become the stored size, used both for the div style and
                    // for the placement offsets.
                    sw.WriteLine("function makeMarkerDescSize(GroupID, Key, nWidth, nHeight)");
                    sw.WriteLine("{");
                    sw.WriteLine("\tif (pMarkers[GroupID + '@' + Key] != undefined && pInfo[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("\t{");
                    sw.WriteLine("\t        ChangeMarkDesc(GroupID + '@' + Key, undefined, undefined, undefined, undefined, undefined, undefined, nWidth, nHeight);");
                    sw.WriteLine("\t}");
                    sw.WriteLine("\t    RefreshMap();");
                    sw.WriteLine("}");
                    sw.WriteLine("");

                    sw.WriteLine("//마커 변경(내용,이미지)");
                    // makeMarkerChange needs marker, box and content div to be present. It passes
                    // content, image and imgW through ChangeMarkDesc, so the icon changes only
                    // when both mimage and imgW are given. With movedToMarker it centres on the
                    // marker's stored point at the current zoom.
                    sw.WriteLine("function makeMarkerChange(GroupID, Key, content, mimage, imgW, movedToMarker)");
                    sw.WriteLine("{");
                    sw.WriteLine("");
                    sw.WriteLine("\tif (pMarkers[GroupID + '@' + Key] != undefined && pInfo[GroupID + '@' + Key] != undefined && pHTML[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("\t{");
                    sw.WriteLine(" \t\tChangeMarkDesc(GroupID + '@' + Key, undefined, undefined, movedToMarker, content, mimage, imgW);");
                    sw.WriteLine("");
                    sw.WriteLine("\t\tif (movedToMarker)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t    var zoom = map.getZoomLevel();");
                    sw.WriteLine("\t\t    map.drawZoomAndCenter(pMarkers[GroupID + '@' + Key].XYGeoPoint, zoom);");
                    sw.WriteLine("\t   \t    CheckAllMarker();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("\t}");
                    sw.WriteLine("\t    RefreshMap();");
                    sw.WriteLine("");
                    sw.WriteLine("}");
                    sw.WriteLine("");
                    
                    sw.WriteLine("//마커 이동(위치 이동,내용 변경)");
                    // makeMarkerMove moves the marker through ChangeMarkDesc, so the box follows
                    // it. The three-way check means it acts only on markers that have a content
                    // box.
                    sw.WriteLine("function makeMarkerMove(GroupID, Key, lat, lng, movedToMarker)");
                    sw.WriteLine("{");
                    sw.WriteLine("");
                    sw.WriteLine("\tif (pMarkers[GroupID + '@' + Key] != undefined && pInfo[GroupID + '@' + Key] != undefined && pHTML[GroupID + '@' + Key] != undefined)");
                    sw.WriteLine("\t{");
                    sw.WriteLine(" \t\tChangeMarkDesc(GroupID + '@' + Key, lat, lng, false);");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("\t\tif (movedToMarker)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t    var zoom = map.getZoomLevel();");
                    sw.WriteLine("\t\t    map.drawZoomAndCenter(pMarkers[GroupID + '@' + Key].XYGeoPoint, zoom);");
                    sw.WriteLine("\t   \t    CheckAllMarker();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("");
                    sw.WriteLine("\t}");
                    sw.WriteLine("");
                    sw.WriteLine("\t    RefreshMap();");
                    sw.WriteLine("}");
                    sw.WriteLine("");

                    // The arguments have the same layout as on the Google page. YPolyline receives
                    // them as colour, width and alpha, and arguments 5 and 6, when not empty, add
                    // HTML labels at the first and last point.
                    sw.WriteLine("\tfunction drawLines(){");
                    sw.WriteLine("\t\tvar GroupID = drawLines.arguments[0];");
                    sw.WriteLine("\t\tvar Key = drawLines.arguments[1];");
                    sw.WriteLine("\t\tremoveLines(GroupID,Key);");
                    sw.WriteLine("     var polylinePoints = [];");
                    sw.WriteLine("\t\tfor(i=7;i<drawLines.arguments.length;i+=2)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("         polylinePoints.push(new YGeoPoint(drawLines.arguments[i], drawLines.arguments[i+1]));");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine("     var yline = new YPolyline(polylinePoints, drawLines.arguments[2] , drawLines.arguments[3] ,drawLines.arguments[4]);");

                    // The line id is the combined key, which is what removeLines looks up through
                    // getPolylineObject.
                    sw.WriteLine("     yline.id = GroupID + '@' + Key");
                    sw.WriteLine("     pLines[yline.id] = yline");
                    sw.WriteLine("     map.addOverlay(yline);");

                    // 설명
                    sw.WriteLine("     if (drawLines.arguments[5] != ''){");
                    // The start label div gets the id 'pt' + key + 's' and the end label 'pt' +
                    // key + 'e', for example 'ptbus@12s' and 'ptbus@12e'.
                    sw.WriteLine("\t\t    var ob = YUtility.createNode('div','pt' + yline.id + 's');");
                    sw.WriteLine("\t\t    ob.innerHTML = drawLines.arguments[5];");
                    sw.WriteLine("\t\t    var mo = new YCustomOverlay(polylinePoints[0]);");
                    sw.WriteLine("\t\t    YUtility.appendNode(mo,ob);");
                    sw.WriteLine("\t\t    map.addOverlay(mo);");
                    sw.WriteLine("     }");

                    sw.WriteLine("     if (drawLines.arguments[6] != ''){");
                    sw.WriteLine("\t\t    var obe = YUtility.createNode('div','pt' + yline.id + 'e');");
                    sw.WriteLine("\t\t    obe.innerHTML = drawLines.arguments[6];");
                    sw.WriteLine("\t\t    var moe = new YCustomOverlay(polylinePoints[polylinePoints.length-1]);");
                    sw.WriteLine("\t\t    YUtility.appendNode(moe,obe);");
                    sw.WriteLine("\t\t    map.addOverlay(moe);");
                    sw.WriteLine("     }");
                    sw.WriteLine("\t}");
                    sw.WriteLine("</script>");
                    sw.WriteLine("</body>");
                    sw.WriteLine("</html>");


                    iasm.File.SaveText(MapFullFileName, sw.ToString());
                }
            }
            
        }

        /// <summary>
        /// 마커의 팝업(설명) Html 소스를 리턴합니다.
        /// </summary>
        /// <param name="tWidth">마커 팝업(설명)의 가로 넓이</param>
        /// <param name="tHeight">마커 팝업(설명)의 세로 넓이</param>
        /// <param name="Message">보여줄 메시지</param>
        /// <param name="BgColor">배경색</param>
        /// <param name="BorderColor">테두리색</param>
        /// <param name="ForeColor">글자색</param>
        /// <param name="FontSize">글자 크기</param>
        /// <returns>마커의 팝업(설명) Html 소스</returns>
        public static string MakeMapDesc(int tWidth, int tHeight, string Message, string BgColor = "whitesmoke", string BorderColor = "rgb(214,214,214)", string ForeColor = "black", string FontSize = "12px" )
        {
            // MakeMapDesc returns a single-cell table sized tWidth by tHeight, with Message placed
            // as raw HTML in a top-aligned, centred cell. With the defaults, MakeMapDesc(120, 40,
            // "Hi") gives width=120 height=40, a whitesmoke background, a 1-pixel solid border in
            // rgb(214,214,214) and 12px black text.
            StringWriter sTemp = new StringWriter();
            // BorderColor, BgColor, ForeColor and FontSize are written into the attributes and
            // style text as given, so they need to be values the browser accepts there, such as
            // the defaults. onselectstart returns false so the box text cannot be selected.
            sTemp.Write("<table onselectstart='return false;' width=" + tWidth.ToString() + " height=" + tHeight.ToString() + " valign=top style='border-color:" + BorderColor + "; border-width:1; border-style:solid;");
            sTemp.Write("' cellpadding=2 bgColor=" + BgColor + "><TR ><TD valign=top align=center  style='font-size:"+FontSize+";");
            sTemp.Write("color:"+ForeColor+";");
            sTemp.Write("'>");
            sTemp.Write(Message);
            sTemp.Write("</TD></TR></table>");

            return sTemp.ToTrim();
        }

    }
}
