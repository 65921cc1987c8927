/*
 * Turns simple values into drawn widgets on the ItemPaintArgs surface: a segment-style number
 * display, a text progress bar, on/off and connected/disconnected boxes, boolean indicators drawn
 * from embedded metafiles, and header/value/unit panels. Most public methods only pick colours,
 * brushes or texts from a state flag or a style number and pass them to a more general method, so
 * the choice of look and the drawing itself stay apart. Drawing goes through the instance's own
 * fill, outline, string, clip and image helpers, except the segment display, which draws through
 * the paint argument it is given. A second group records visible keys and registers keyed item
 * areas in both an ordered list and a keyed collection.
 */
using System;
using System.Data.SqlTypes;
using System.Dynamic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using sydetro;
using System.Drawing;
using System.Media;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Documents;
using sydetro.Properties;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// Draws Value as a segment-style number centred in DrawArea over a filled background, with
        /// colours taken from one of twelve presets (0–11). Both display objects are built fresh on
        /// every call, so nothing carries over between calls. Drawing goes to the paint argument,
        /// not to this instance.
        /// </summary>
        public void Style_7SegmentDraw(ItemPaintArgs paint, Rect DrawArea, int Style, double Sizes, string Value)
        {
            
            // Number layer: outline on, centred both ways, segment display style, and a bold,
            // upright, unstyled character setting whose font size is Sizes.
            BD_NumberDisplay BD_DATA_7Segment_On1 = new BD_NumberDisplay();
            BD_DATA_7Segment_On1.GraphicLayer.OutLine = new BD_LineSetting();
            BD_DATA_7Segment_On1.GraphicLayer.OutLine.LineUse = true;
            BD_DATA_7Segment_On1.AlignHori = BD_HAlign.Center;
            BD_DATA_7Segment_On1.AlignVerti = BD_VAlign.Middle;
            BD_DATA_7Segment_On1.DisplayStyle = BD_NumberInputStyle.Segment;
            BD_DATA_7Segment_On1.NumberChar = new BD_CharDisplay();
            BD_DATA_7Segment_On1.NumberChar.FontBold = true;
            BD_DATA_7Segment_On1.NumberChar.FontItalic = false;
            BD_DATA_7Segment_On1.NumberChar.FontName = "tahoma";
            BD_DATA_7Segment_On1.NumberChar.StrikeThought = false;
            BD_DATA_7Segment_On1.NumberChar.UnderLine = false;
            BD_DATA_7Segment_On1.NumberChar.FontSizes = Sizes;

            // Background layer: a plain rectangle with solid colour fill, drawn under the digits.
            BD_DrawRect BD_DATA_7Segment_On2 = new BD_DrawRect();
            BD_DATA_7Segment_On2.GraphicLayer.FigureFill = new BD_FillSetting();
            BD_DATA_7Segment_On2.GraphicLayer.FigureFill.FillMode = BD_FillMode.FillColor;



            // These defaults equal preset 0, so a Style outside 0–11 falls through the switch and
            // draws exactly like style 0.
            string ForeColor_def = "#ff0000";
            string BackColor_def = "#500000";
            string Back_Ground_Color_def = "#000000";
         

            // Each preset sets three colours: the digit foreground, the digit back colour, and the
            // fill behind the whole area. Presets 0–5 share one background value and presets 6–11
            // share another.
            switch (Style)
            {
                case 0:
                    ForeColor_def = "#ff0000";
                    BackColor_def = "#500000";
                    Back_Ground_Color_def = "#000000";
                    break;
                case 1:
                    ForeColor_def = "#C30E23";
                    BackColor_def = "#F5CFCF";
                    Back_Ground_Color_def = "#000000";
                    break;
                case 2:
                    ForeColor_def = "#F8B62D";
                    BackColor_def = "#F7D9A5";
                    Back_Ground_Color_def = "#000000";
                    break;
                case 3:
                    ForeColor_def = "#FAEE00";
                    BackColor_def = "#F9F6CE";
                    Back_Ground_Color_def = "#000000";

                    break;
                case 4:
                    ForeColor_def = "#00A0E9";
                    BackColor_def = "#EFEFEF";
                    Back_Ground_Color_def = "#000000";

                    break;
                case 5:
                    ForeColor_def = "#036EB8";
                    BackColor_def = "#B9E2F2";
                    Back_Ground_Color_def = "#000000";
                    break;
                case 6:
                    ForeColor_def = "#040000";
                    BackColor_def = "#A4A2A2";
                    Back_Ground_Color_def = "#F2F2F2";
                    break;
                case 7:
                    ForeColor_def = "#034B29";
                    BackColor_def = "#9ABF9E";
                    Back_Ground_Color_def = "#F2F2F2";
                    break;
                case 8:
                    ForeColor_def = "#C30D23";
                    BackColor_def = "#F6D0CF";
                    Back_Ground_Color_def = "#F2F2F2";
                    break;
                case 9:
                    ForeColor_def = "#F8B62D";
                    BackColor_def = "#F7D9A5";
                    Back_Ground_Color_def = "#F2F2F2";
                    break;
                case 10:
                    ForeColor_def = "#036EB8";
                    BackColor_def = "#B9E2F2";
                    Back_Ground_Color_def = "#F2F2F2";
                    break;
                case 11:
                    ForeColor_def = "#595757";
                    BackColor_def = "#E5E5E5";
                    Back_Ground_Color_def = "#F2F2F2";
                    break;
            }

            // The colour strings are converted only after the switch, so one conversion path
            // serves all presets.
            BD_DATA_7Segment_On1.NumberChar.ForeColor = ForeColor_def.HTMLToColor();
            BD_DATA_7Segment_On1.NumberChar.BackColor = BackColor_def.HTMLToColor();
            BD_DATA_7Segment_On2.GraphicLayer.FigureFill.FillColor = Back_Ground_Color_def.HTMLToColor();
            BD_DATA_7Segment_On1.Value = Value;
            // The background rectangle must be drawn before the number, since the second draw
            // covers the first over the same DrawArea; swapping these two calls would hide the
            // digits.
            System_Drawing.BD_DrawRectDraw(paint, DrawArea, BD_DATA_7Segment_On2, new BDEditorData());
            System_Drawing.BD_NumberDisplayDraw(paint, DrawArea, BD_DATA_7Segment_On1, new BDEditorData(), 4);
        }

        /// <summary>
        /// Draws a progress bar with text in rect by picking a colour set from Style 0–11 and
        /// passing brushes, a pen and colours to DrawTextProgressBar together with the range,
        /// value, text, font and direction.
        /// </summary>
        public void Style_TextProgressBarDraw(Rect rect, int Style, double Min, double Max, double Value, string DisplayText, double FontSize, string FontName = "tahoma", bool isReverse = false)
        {
            // Unlike Style_7SegmentDraw, the defaults here are empty strings and zero thickness,
            // so a Style outside 0–11 passes those unchanged into the colour conversion and the
            // pen below.
            string ForeColor_def = "";
            string BackColor_def = "";
            string Rect_Back_Color_def = "";
            string Rect_Fore_Color_def = "";
            string Rect_Border_Color_def = "";
            float Rect_Thickness_def = 0;
            Thickness Rect_Margin_def = new Thickness(0, 0, 0, 0);

            // In every listed case the thickness is 1 and the margin is zero on all sides; presets
            // differ only in their five colours.
            switch (Style)
            {
                case 0:
                    ForeColor_def = "#ff0000";
                    BackColor_def = "#000000";
                    Rect_Back_Color_def = "#00ff00";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#0000ff";
                    Rect_Fore_Color_def = "#ffffff";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 1:
                    ForeColor_def = "#FAEE00";
                    BackColor_def = "#000000";
                    Rect_Back_Color_def = "#00ff00";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#0000ff";
                    Rect_Fore_Color_def = "#ffffff";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);

                    break;
                case 2:
                    ForeColor_def = "#2BAEE5";
                    BackColor_def = "#575858";
                    Rect_Back_Color_def = "#2BAEE5";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#ffffff";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);

                    break;
                case 3:
                    ForeColor_def = "#376E9F";
                    BackColor_def = "#F5F5F5";
                    Rect_Back_Color_def = "#F5F5F5";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#575858";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 4:
                    ForeColor_def = "#4E914C";
                    BackColor_def = "#5AB05B";
                    Rect_Back_Color_def = "#5AB05B";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#ffffff";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 5:
                    ForeColor_def = "#FFFFFF";
                    BackColor_def = "#575858";
                    Rect_Back_Color_def = "#575858";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#575858";
                    Rect_Fore_Color_def = "#ffffff";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 6:
                    ForeColor_def = "#3374AC";
                    BackColor_def = "#E0E1E4";
                    Rect_Back_Color_def = "#E0E1E4";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#3374AC";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 7:
                    ForeColor_def = "#ffffff";
                    BackColor_def = "#30A1DC";
                    Rect_Back_Color_def = "#30A1DC";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#30A1DC";
                    Rect_Fore_Color_def = "#ffffff";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 8:
                    ForeColor_def = "#575858";
                    BackColor_def = "#F5F5F5";
                    Rect_Back_Color_def = "#F5F5F5";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#575858";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 9:
                    ForeColor_def = "#D31176";
                    BackColor_def = "#F5F5F5";
                    Rect_Back_Color_def = "#F5F5F5";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#D31176";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 10:
                    ForeColor_def = "#F39800";
                    BackColor_def = "#F5F5F5";
                    Rect_Back_Color_def = "#F5F5F5";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#F39800";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
                case 11:
                    ForeColor_def = "#EA5514";
                    BackColor_def = "#F5F5F5";
                    Rect_Back_Color_def = "#F5F5F5";
                    Rect_Thickness_def = 1;
                    Rect_Border_Color_def = "#ffffff";
                    Rect_Fore_Color_def = "#EA5514";
                    Rect_Margin_def = new Thickness(0, 0, 0, 0);
                    break;
            }

            // Foreground and background become brushes, the border and text colours stay plain
            // Color values, and the preset's Rect_Back_Color becomes the pen colour with the
            // preset thickness; each goes into its own argument slot of DrawTextProgressBar.
            System.Drawing.Brush ForeColorBr_def = new System.Drawing.SolidBrush(ForeColor_def.HTMLToColor());
            System.Drawing.Brush BackColorbr_def = new System.Drawing.SolidBrush(BackColor_def.HTMLToColor());
            System.Drawing.Color onlyColor = Rect_Border_Color_def.HTMLToColor();
            System.Drawing.Color onlyForeColor = Rect_Fore_Color_def.HTMLToColor();


            System.Drawing.Pen Rect_Color = new System.Drawing.Pen(new System.Drawing.SolidBrush(Rect_Back_Color_def.HTMLToColor()), Rect_Thickness_def);
            DrawTextProgressBar(rect, Min, Max, Value, DisplayText,
                ForeColorBr_def, BackColorbr_def, Rect_Color, onlyColor, onlyForeColor, Rect_Margin_def, FontName, FontSize, isReverse);
        }


        #region "이벤트"
        /// <summary>
        /// Event raised by FireItemSerachData with a BD_DataGetInfo payload.
        /// </summary>
        public event ItemSerachDataEventHandler ItemSerachData;
        /// <summary>
        /// Raises ItemSerachData only when DrawType is GDI; under any other draw type the call does
        /// nothing, even with subscribers attached.
        /// </summary>
        public void FireItemSerachData(BD_DataGetInfo ValueData)
        {
            if (DrawType == BDEditorDrawTypes.GDI)
            {
                // The null check skips the call when nobody is subscribed.
                if (ItemSerachData != null) ItemSerachData(this, ValueData);
            }
        }
        #endregion

        /// <summary>
        /// Adds key to VisibleKeys and also writes it followed by ";" to VisibleKeysSTR, so adding
        /// "A" then "B" writes "A;B;". Duplicate keys are not filtered, and AnyNewData goes up by
        /// one only for calls with isNewData set.
        /// </summary>
        public void AddVisibleKeys(string key, bool isNewData = false)
        {
            this.VisibleKeys.Add(key);
            this.VisibleKeysSTR.Write(key + ";");
            if (isNewData == true) this.AnyNewData++;
        }

        /// <summary>
        /// 사각 형태의 아이템영역을 추가합니다.
        /// </summary>
        /// <param name="key">NULL일수 없습니다.</param>
        public void AddRectInfo(string key, Rect rect, object tag = null)
        {
            // A null or empty key makes the call return at once, so nothing is registered in
            // either collection.
            if (ExtensionString.IsNullOrEmpty(key)) return;
            // The area is stored as a rectangle check with the given rect and the optional tag.
            ItemLocationInfo info = new ItemLocationInfo()
            {
                Key = key,
                Type = ItemLocationICheckType.Rectangle,
                RectData = rect,
                Tag = tag
            };
            // The entry goes into List_Location_Info, which keeps the order of registration, and
            // into ALL_Location_Info under its key; both collections receive the same info object.
            this.List_Location_Info.Add(info);
            this.ALL_Location_Info.Add(key, info);
        }
        /// <summary>
        /// Same as the rectangle overload, but stores a point list as PtData; CheckType defaults to
        /// Points and may be set to another check type by the caller.
        /// </summary>
        public void AddRectInfo(string key, HwCommList<System.Windows.Point> pts, ItemLocationICheckType CheckType = ItemLocationICheckType.Points, object tag = null)
        {
            // Null or empty keys are ignored here too.
            if (ExtensionString.IsNullOrEmpty(key)) return;
            ItemLocationInfo info = new ItemLocationInfo()
            {
                Key = key,
                Type = CheckType,
                PtData = pts,
                Tag = tag
            };
            this.List_Location_Info.Add(info);
            this.ALL_Location_Info.Add(key, info);
        }
        /// <summary>
        /// 사각 형태의 아이템영역을 추가합니다. Key는 자동생성됩니다
        /// </summary>
        public void AddRectInfo(Rect rect, object tag = null)
        {
            ItemLocationInfo info = new ItemLocationInfo()
            {
                Key = null,
                RectData = rect,
                Type = ItemLocationICheckType.Rectangle,
                Tag = tag
            };
            this.List_Location_Info.Add(info);
            // The generated name is "noName", the current time as a file-name string, "_", and the
            // entry count read before this add; with three entries already present the suffix is
            // "_3", which keeps names from the same instant apart.
            this.ALL_Location_Info.Add("noName" + DateTime.Now.ToStringFileName(true,false) + "_" + this.ALL_Location_Info.Count.ToString(), info);
        }

        #region "기본 Draw 함수 모음"
        /// <summary>
        /// On/off box with no text and no border: an empty font name (later replaced by the system
        /// default), empty texts so no string is drawn, and Transparent as the border so no outline
        /// is drawn.
        /// </summary>
        public void DrawRectOnOff(Rect rect, bool Data, System.Drawing.Color onBgColor, System.Drawing.Color offBgColor)
        {
            DrawRectOnOff_Text(rect, Data, "", onBgColor, System.Drawing.Color.White, "", offBgColor, System.Drawing.Color.White, "", "", System.Drawing.Color.Transparent);
        }
        /// <summary>
        /// Same as DrawRectOnOff but with a border colour; passing Color.Transparent here still
        /// means no border.
        /// </summary>
        public void DrawRectOnOff_Border(Rect rect, bool Data, System.Drawing.Color onBgColor, System.Drawing.Color offBgColor, System.Drawing.Color borderColor)
        {
            DrawRectOnOff_Text(rect, Data, "", onBgColor, System.Drawing.Color.White, "", offBgColor, System.Drawing.Color.White, "", "", borderColor);
        }
        /// <summary>
        /// Fills rect with the on or off background chosen by Data, then draws the border, then the
        /// state's text, so text stays on top of the fill and outline. Empty text skips the string,
        /// and Transparent as borderColor skips the outline.
        /// </summary>
        public void DrawRectOnOff_Text(Rect rect, bool Data, string fontName, System.Drawing.Color onBgColor, System.Drawing.Color onForeColor, string onText,
                                                            System.Drawing.Color offBgColor, System.Drawing.Color offForeColor, string offText
                                                            , string TextDef, System.Drawing.Color borderColor)
        {
            // An empty fontName is replaced by the system default font's name before any text is
            // drawn.
            if (fontName == "") fontName = System.Drawing.SystemFonts.DefaultFont.Name;
            if (Data == true)
            {
                // Fill first; the border and text below are drawn over it.
                FillRectangle(new System.Drawing.SolidBrush(onBgColor), rect, false);
                if (borderColor != System.Drawing.Color.Transparent) DrawRectangle(new System.Drawing.Pen(borderColor, 1), rect);
                // TextDef goes to DrawStringFull together with the state text; onForeColor is used
                // only when onText is not empty.
                if (onText != "") DrawStringFull(TextDef, onText, fontName, System.Drawing.FontStyle.Bold, new System.Drawing.SolidBrush(onForeColor), rect, 5);
            }
            else
            {
                // Off state mirrors the on branch with the off colours and offText.
                FillRectangle(new System.Drawing.SolidBrush(offBgColor), rect, false);
                if (borderColor != System.Drawing.Color.Transparent) DrawRectangle(new System.Drawing.Pen(borderColor, 1), rect);
                if (offText != "") DrawStringFull(TextDef, offText, fontName, System.Drawing.FontStyle.Bold, new System.Drawing.SolidBrush(offForeColor), rect, 5);
            }
        }
        /// <summary>
        /// Three-state box without text or border: disconnected, on or off background, with
        /// Transparent as the border so no outline is drawn.
        /// </summary>
        public void DrawRectOnOff(Rect rect, bool connected, bool Data, System.Drawing.Color disconBgColor, System.Drawing.Color onBgColor, System.Drawing.Color offBgColor)
        {
            DrawRectOnOff_Text(rect, connected, Data, "", disconBgColor, System.Drawing.Color.White, "", onBgColor, System.Drawing.Color.White, "", offBgColor, System.Drawing.Color.White, "", "", System.Drawing.Color.Transparent);
        }
        /// <summary>
        /// Same three-state box as the previous overload but with a border colour.
        /// </summary>
        public void DrawRectDisConOnOff_Text(Rect rect, bool connected, bool Data, System.Drawing.Color disconBgColor, System.Drawing.Color onBgColor, System.Drawing.Color offBgColor, System.Drawing.Color borderColor)
        {
            DrawRectOnOff_Text(rect, connected, Data, "", disconBgColor, System.Drawing.Color.White, "", onBgColor, System.Drawing.Color.White, "", offBgColor, System.Drawing.Color.White, "", "", borderColor);
        }

        /// <summary>
        /// Three-state variant of DrawRectOnOff_Text: when connected is false the disconnected look
        /// is drawn and Data is ignored; otherwise Data chooses between on and off. Each branch
        /// keeps the same order of fill, border, then text.
        /// </summary>
        public void DrawRectOnOff_Text(Rect rect, bool connected, bool Data, string fontName,
                                                                System.Drawing.Color disBgColor, System.Drawing.Color disForeColor, string disText,
                                                                System.Drawing.Color onBgColor, System.Drawing.Color onForeColor, string onText,
                                                                System.Drawing.Color offBgColor, System.Drawing.Color offForeColor, string offText
                                                                , string TextDef, System.Drawing.Color borderColor)
        {
            // Empty fontName falls back to the system default font name.
            if (fontName == "") fontName = System.Drawing.SystemFonts.DefaultFont.Name;
            // Connection is tested before Data, so a true Data on a disconnected item still draws
            // the disconnected colours and text.
            if (connected == false)
            {
                FillRectangle(new System.Drawing.SolidBrush(disBgColor), rect, false);
                if (borderColor != System.Drawing.Color.Transparent) DrawRectangle(new System.Drawing.Pen(borderColor, 1), rect);
                if (disText != "") DrawStringFull(TextDef, disText, fontName, System.Drawing.FontStyle.Bold, new System.Drawing.SolidBrush(disForeColor), rect, 5);
            }
            else
            {
                // Reached only when connected; from here the logic matches the two-state
                // DrawRectOnOff_Text.
                if (Data == true)
                {
                    FillRectangle(new System.Drawing.SolidBrush(onBgColor), rect, false);
                    if (borderColor != System.Drawing.Color.Transparent) DrawRectangle(new System.Drawing.Pen(borderColor, 1), rect);
                    if (onText != "") DrawStringFull(TextDef, onText, fontName, System.Drawing.FontStyle.Bold, new System.Drawing.SolidBrush(onForeColor), rect, 5);
                }
                else
                {
                    FillRectangle(new System.Drawing.SolidBrush(offBgColor), rect, false);
                    if (borderColor != System.Drawing.Color.Transparent) DrawRectangle(new System.Drawing.Pen(borderColor, 1), rect);
                    if (offText != "") DrawStringFull(TextDef, offText, fontName, System.Drawing.FontStyle.Bold, new System.Drawing.SolidBrush(offForeColor), rect, 5);
                }
            }
        }
        /// <summary>
        /// Draws a nullable boolean in one of six styles: 1 and 2 are drawn boxes with text, 3–6
        /// are embedded metafile pairs for on and off. A null value draws an outline with "no data"
        /// and no fill; a DrawStyle outside 1–6 draws nothing.
        /// </summary>
        public void DrawBDDATA_Bool(Rect rect, string fontName, bool? data, int DrawStyle)
        {
            // Passed as the first argument of every DrawStringFull call in styles 2–6; style 1
            // does not use it.
            string TextDef = "no dataa";
            switch (DrawStyle)
            {
                // Style 1 uses DrawString with a fixed font name and size 10, so fontName is
                // ignored in this style.
                case 1:

                    if (data == null)
                    {
                        DrawRectangle(System.Drawing.Pens.Gainsboro, rect);
                        DrawString("no data", new System.Drawing.Font("나눔고딕", 10), System.Drawing.Brushes.WhiteSmoke, rect, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if (data == true)
                        {

                            // The on state fills the whole rect.
                            Rect Section_Rect_1 = rect;

                            FillRectangle(System.Drawing.Brushes.SteelBlue, Section_Rect_1);
                            DrawRectangle(System.Drawing.Pens.Gray, Section_Rect_1);
                            DrawString("on", new System.Drawing.Font("나눔고딕", 10, System.Drawing.FontStyle.Bold), System.Drawing.Brushes.White, Section_Rect_1, iasm.AllCenterFormat);

                        }
                        else
                        {
                            // The off state is drawn in a smaller box: rect is compacted by a
                            // tenth of its width, so a 100-wide rect is passed to Compact with 10,
                            // making "off" look smaller than "on".
                            Rect Section_Rect_1 = rect.Compact(rect.Width / 10);
                            FillRectangle(System.Drawing.Brushes.Gainsboro, Section_Rect_1);
                            DrawRectangle(System.Drawing.Pens.Silver, Section_Rect_1);
                            DrawString("off", new System.Drawing.Font("나눔고딕", 10), System.Drawing.Brushes.Silver, Section_Rect_1, iasm.AllCenterFormat);

                        }
                    }
                    break;

                // Style 2 draws the same box states as style 1 but through DrawStringFull with the
                // caller's bold font, and the off state uses the full rect instead of a compacted
                // one.
                case 2:

                    if (data == null)
                    {
                        DrawRectangle(System.Drawing.Pens.Gainsboro, rect);
                        DrawStringFull(TextDef, "no data", fontName, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.WhiteSmoke, rect, 3, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if (data == true)
                        {

                            Rect Section_Rect_1 = rect;

                            FillRectangle(System.Drawing.Brushes.SteelBlue, Section_Rect_1);
                            DrawRectangle(System.Drawing.Pens.Gray, Section_Rect_1);
                            DrawStringFull(TextDef, "on", fontName, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.White, Section_Rect_1, 3, iasm.AllCenterFormat);

                        }
                        else
                        {
                            Rect Section_Rect_1 = rect;
                            FillRectangle(System.Drawing.Brushes.Gainsboro, Section_Rect_1);
                            DrawRectangle(System.Drawing.Pens.Silver, Section_Rect_1);
                            DrawStringFull(TextDef, "off", fontName, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Silver, Section_Rect_1, 3, iasm.AllCenterFormat);

                        }
                    }

                    break;
                case 3:
                    // The "on" metafile's size sets the aspect ratio for the drawing box, and that
                    // one box also holds the off image and the "no data" text, so all three states
                    // occupy the same area.
                    System.Drawing.Imaging.Metafile bd_on_bit_first_Meta_1 = MetaInfo("bd_bit_on", Resources.bd_bit_on);
                    Rect Rect_Picture_1 = iasm.Picture.RatioSizeD(rect, new System.Windows.Size(bd_on_bit_first_Meta_1.Width, bd_on_bit_first_Meta_1.Height));
                    if (data == null)
                    {
                        DrawRectangle(System.Drawing.Pens.Gainsboro, Rect_Picture_1);
                        DrawStringFull(TextDef, "no data", fontName, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.WhiteSmoke, Rect_Picture_1, 3, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if (data == true)
                        {
                            DrawImageEMF("bd_bit_on", Resources.bd_bit_on, Rect_Picture_1);
                        }
                        else
                        {
                            DrawImageEMF("bd_bit_off", Resources.bd_bit_off, Rect_Picture_1);
                        }
                    }
                    break;
                // Style 4 sizes its box from the bd_bit_on_only metafile and uses
                // bd_bit_on_only_off as its off image.
                case 4:
                    System.Drawing.Imaging.Metafile bd_bit_on_only_Meta_1 = MetaInfo("bd_bit_on_only", Resources.bd_bit_on_only);

                    Rect Rect_Picture_2 = iasm.Picture.RatioSizeD(rect, new System.Windows.Size(bd_bit_on_only_Meta_1.Width, bd_bit_on_only_Meta_1.Height));
                    if (data == null)
                    {
                        DrawRectangle(System.Drawing.Pens.Gainsboro, Rect_Picture_2);
                        DrawStringFull(TextDef, "no data", fontName, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.WhiteSmoke, Rect_Picture_2, 3, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if (data == true)
                        {
                            DrawImageEMF("bd_bit_on_only", Resources.bd_bit_on_only, Rect_Picture_2);
                        }
                        else
                        {
                            DrawImageEMF("bd_bit_on_only_off", Resources.bd_bit_on_only_off, Rect_Picture_2);
                        }
                    }
                    break;
                // Style 5 matches style 4 except for its off image, bd_bit_off_only.
                case 5:
                    System.Drawing.Imaging.Metafile bd_bit_on_only_Meta_2 = MetaInfo("bd_bit_on_only", Resources.bd_bit_on_only);
                    Rect Rect_Picture_3 = iasm.Picture.RatioSizeD(rect, new System.Windows.Size(bd_bit_on_only_Meta_2.Width, bd_bit_on_only_Meta_2.Height));
                    if (data == null)
                    {
                        DrawRectangle(System.Drawing.Pens.Gainsboro, Rect_Picture_3);
                        DrawStringFull(TextDef, "no data", fontName, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.WhiteSmoke, Rect_Picture_3, 3, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if (data == true)
                        {
                            DrawImageEMF("bd_bit_on_only", Resources.bd_bit_on_only, Rect_Picture_3);
                        }
                        else
                        {
                            DrawImageEMF("bd_bit_off_only", Resources.bd_bit_off_only, Rect_Picture_3);
                        }
                    }
                    break;

                // Style 6 uses the bd_sw_on and bd_sw_off metafile pair, with the box sized from
                // bd_sw_on.
                case 6:

                    System.Drawing.Imaging.Metafile bd_sw_on_Meta = MetaInfo("bd_sw_on", Resources.bd_sw_on);
                    Rect Rect_Picture_4 = iasm.Picture.RatioSizeD(rect, new System.Windows.Size(bd_sw_on_Meta.Width, bd_sw_on_Meta.Height));
                    if (data == null)
                    {
                        DrawRectangle(System.Drawing.Pens.Gainsboro, Rect_Picture_4);
                        DrawStringFull(TextDef, "no data", fontName, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.WhiteSmoke, Rect_Picture_4, 3, iasm.AllCenterFormat);
                    }
                    else
                    {
                        if (data == true)
                        {
                            DrawImageEMF("bd_sw_on", Resources.bd_sw_on, Rect_Picture_4);
                        }
                        else
                        {
                            DrawImageEMF("bd_sw_off", Resources.bd_sw_off, Rect_Picture_4);
                        }
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Header/value/unit panel with an on/off look: the off look is the default gray set, and
        /// when onOffFlag is true the header text and the value/unit fill take OnBaseColor, with
        /// the value text white and the unit text Gainsboro.
        /// </summary>
        public void DrawItemDataHVU_OnOff(bool onOffFlag, System.Windows.Rect rect,
                                          double compact, double onePer, double twoPer,
                                          string def_header, string def_value, string def_unit,
                                          string fontName, string Header, string Value, string Unit,
                                          System.Drawing.Image headerbg, System.Drawing.Color OnBaseColor,
                                          double ValueUnitSpace = 2, double unitDown = 2)
        {
            System.Drawing.Brush headerTextBrush = System.Drawing.Brushes.Black;
            System.Drawing.Brush valueTextBrush = System.Drawing.Brushes.DimGray;
            System.Drawing.Brush unitTextBrush = System.Drawing.Brushes.Gray;
            System.Drawing.Color headerBackground = System.Drawing.Color.Gainsboro;
            System.Drawing.Color headerBorder = System.Drawing.Color.Silver;
            System.Drawing.Color valueUnitBorder = System.Drawing.Color.Silver;

            // Only the on state changes the defaults; the borders stay Silver in both states.
            if (onOffFlag == true)
            {
                headerTextBrush = new System.Drawing.SolidBrush(OnBaseColor);
                headerBackground = OnBaseColor;
                valueTextBrush = System.Drawing.Brushes.White;
                unitTextBrush = System.Drawing.Brushes.Gainsboro;
            }

            // HeaderBack is passed as Transparent, so the header is never filled with a colour;
            // headerBackground lands in the ValueUnitBack slot, so it fills the value/unit box.
            // The header image is drawn as the header's background.
            DrawItemDataHVU_BackFill(rect, compact, onePer, twoPer,
                                 def_header, def_value, def_unit,
                                 fontName, Header, Value, Unit,
                                 headerTextBrush, valueTextBrush, unitTextBrush,
                                 System.Drawing.Color.Transparent, headerbg,
                                 headerBackground, headerBorder, valueUnitBorder,
                                 ValueUnitSpace, unitDown);
        }
        /// <summary>
        /// Connected variant of the panel: when disconnected, the header text, fill and borders
        /// switch to lighter grays and Value and Unit are blanked; when connected, onOffFlag
        /// applies the same on look as the overload above. Disable is passed through to draw the
        /// disabled state.
        /// </summary>
        public void DrawItemDataHVU_OnOff(bool Connected, bool onOffFlag, System.Windows.Rect rect,
                                          double compact, double onePer, double twoPer,
                                          string def_header, string def_value, string def_unit,
                                          string fontName, string Header, string Value, string Unit,
                                          System.Drawing.Image headerbg, System.Drawing.Color OnBaseColor,
                                          double ValueUnitSpace = 2, double unitDown = 2, bool Disable = false)
        {
            System.Drawing.Brush headerTextBrush = System.Drawing.Brushes.Black;
            System.Drawing.Brush valueTextBrush = System.Drawing.Brushes.DimGray;
            System.Drawing.Brush unitTextBrush = System.Drawing.Brushes.Gray;
            System.Drawing.Color headerBackground = System.Drawing.Color.Gainsboro;
            System.Drawing.Color headerBorder = System.Drawing.Color.Silver;
            System.Drawing.Color valueUnitBorder = System.Drawing.Color.Silver;
            // Disconnected wins over onOffFlag, since the on look is only applied in the connected
            // branch.
            if (Connected == false)
            {
                headerTextBrush = System.Drawing.Brushes.Silver;
                headerBackground = System.Drawing.Color.WhiteSmoke;
                headerBorder = System.Drawing.Color.Gainsboro;
                valueUnitBorder = System.Drawing.Color.Gainsboro;

                // Clearing these parameters leaves only the default strings for the value and unit
                // text calls.
                Value = "";
                Unit = "";
            }
            else
            {

                if (onOffFlag == true)
                {
                    headerTextBrush = new System.Drawing.SolidBrush(OnBaseColor);
                    headerBackground = OnBaseColor;
                    valueTextBrush = System.Drawing.Brushes.White;
                    unitTextBrush = System.Drawing.Brushes.Gainsboro;
                }
            }
            DrawItemDataHVU_BackFill(rect, compact, onePer, twoPer,
                                     def_header, def_value, def_unit,
                                     fontName, Header, Value, Unit,
                                     headerTextBrush, valueTextBrush, unitTextBrush,
                                     System.Drawing.Color.Transparent, headerbg,
                                     headerBackground, headerBorder, valueUnitBorder,
                                     ValueUnitSpace, unitDown, Disable);
        }

        /// <summary>
        /// Shrinks rect by compact when compact is positive, splits it by onePer and twoPer into
        /// header, value and unit rectangles, and draws them with a bold centred header, a bold
        /// right-aligned value and a regular left-aligned unit, so value and unit meet at their
        /// shared edge.
        /// </summary>
        public void DrawItemDataHVU_BackFill(System.Windows.Rect rect,
                                     double compact, double onePer, double twoPer,
                                     string def_header, string def_value, string def_unit,
                                        string fontName,
                                        string Header,
                                        string Value,
                                        string Unit,
                                        System.Drawing.Brush headerBR,
                                        System.Drawing.Brush valueBR,
                                        System.Drawing.Brush unitBR,
                                        System.Drawing.Color HeaderBack,
                                        System.Drawing.Image HeaderBG,
                                        System.Drawing.Color ValueUnitBack,
                                        System.Drawing.Color headerBorder,
                                        System.Drawing.Color ValueUnitBorder,
                                        double ValueUnitSpace = 2, double unitDown = 2, bool Disable = false)
        {
            Rect rc = rect;

            // Zero or negative compact leaves the rect unchanged.
            if (compact > 0)
                rc = rect.Compact(compact);

            // The three rectangles are used in order as header, value and unit.
            Rect[] Rs = rc.Split_3_Percent(onePer, twoPer, 0);




            // The single fontName is used for all three texts; only style and alignment differ
            // between them.
            DrawItemDataHVU(def_header, def_value, def_unit,
                            fontName, fontName, fontName, Header, Value, Unit,
                            headerBR, valueBR, unitBR,
                            System.Drawing.FontStyle.Bold, System.Drawing.FontStyle.Bold, System.Drawing.FontStyle.Regular,
                            iasm.AllCenterFormat, iasm.AllRightFormat, iasm.AllLeftFormat,
                            Rs[0], Rs[1], Rs[2], HeaderBack, ValueUnitBack, HeaderBG, headerBorder, ValueUnitBorder, ValueUnitSpace, unitDown, Disable);




        }
        /// <summary>
        /// Header/value/unit panel with no fills, borders or header image: every colour is
        /// Transparent, HeaderBG is null and ValueUnitSpace is 0, so only the three texts are drawn
        /// with the caller's brushes.
        /// </summary>
        public void DrawItemDataHVU_Transparent(System.Windows.Rect rect,
                                      double compact, double onePer, double twoPer,
                                      string def_header, string def_value, string def_unit,
                                 string fontName,
                                 string Header,
                                 string Value,
                                 string Unit,
                                     System.Drawing.Brush headertextbrush,
                                     System.Drawing.Brush valuetextbrush,
                                     System.Drawing.Brush unittextbrush,
                                     double unitDown = 2)
        {
            Rect rc = rect;

            // Same optional shrink as DrawItemDataHVU_BackFill.
            if (compact > 0)
                rc = rect.Compact(compact);

            Rect[] Rs = rc.Split_3_Percent(onePer, twoPer, 0);





            // Unlike the BackFill variant, the header here is left-aligned, not centred.
            DrawItemDataHVU(def_header, def_value, def_unit,
                                                fontName, fontName, fontName, Header, Value, Unit,
                                                headertextbrush, valuetextbrush, unittextbrush,
                                                System.Drawing.FontStyle.Bold, System.Drawing.FontStyle.Bold, System.Drawing.FontStyle.Regular,
                                                iasm.AllLeftFormat, iasm.AllRightFormat, iasm.AllLeftFormat,
                                                Rs[0], Rs[1], Rs[2], System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, null, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0, unitDown);




        }

        /// <summary>
        /// Paints one panel in a fixed order: header fill, header image, header border and header
        /// text; then the joined value/unit box is either drawn as disabled or filled, outlined and
        /// filled in with the value and unit texts. Transparent colours and a null image mean that
        /// layer is skipped.
        /// </summary>
        private void DrawItemDataHVU(string def_header, string def_value, string def_unit,
                string fontNameHeader, string fontNameValue, string fontNameData, 
                string Header, string Value, string Unit,
                System.Drawing.Brush headerBR, System.Drawing.Brush valueBR, System.Drawing.Brush unitBR,
                System.Drawing.FontStyle headerStyle, System.Drawing.FontStyle valueStyle, System.Drawing.FontStyle uniStyle,
                System.Drawing.StringFormat headerFormat, System.Drawing.StringFormat valueFormat, System.Drawing.StringFormat uniFormat,
                System.Windows.Rect HeaderRect, System.Windows.Rect ValueRect, System.Windows.Rect UnitRect,
                System.Drawing.Color HeaderBack, System.Drawing.Color ValueUnitBack, System.Drawing.Image HeaderBG,
                System.Drawing.Color headerBorder,
                System.Drawing.Color ValueUnitBorder,
                double ValueUnitSpace, double unitDown = 2, bool Disable = false)
        {
            if (HeaderBack != System.Drawing.Color.Transparent)
                FillRectangle(new System.Drawing.SolidBrush(HeaderBack), HeaderRect);
            if (HeaderBG != null)
            {
                // The image rectangle is one unit taller than the header, and the clip set to
                // HeaderRect cuts off the extra row, so the image covers the header to its bottom
                // edge without spilling below.
                System.Windows.Rect added = new Rect(HeaderRect.Left + 0, HeaderRect.Top + 0, HeaderRect.Width, HeaderRect.Height + 1.0);
                this.SetClip(HeaderRect);
                this.DrawImage(HeaderBG, added);
                // The clip must be reset here, or every later draw in this call and after it would
                // be cut to the header area.
                this.ResetClip();
            }


            // The border is drawn after the image so the image does not cover it.
            if (headerBorder != System.Drawing.Color.Transparent)
                DrawRectangle(new System.Drawing.Pen(headerBorder, 1), HeaderRect);

            // Header text is drawn last in the header so it sits above the fill, image and border.
            DrawStringFull(def_header, Header, fontNameHeader, headerStyle, headerBR, HeaderRect, 0, headerFormat);

            // Rect is a value type, so Union changes only this copy; ValueRect keeps its own
            // bounds for the value text.
            Rect ValueBorderRect = ValueRect;
            ValueBorderRect.Union(UnitRect);

            // The box moves right by ValueUnitSpace and narrows by the same amount, so its right
            // edge stays put: a union from 50 to 130 with a space of 2 becomes 52 to 130, leaving
            // a gap after the header.
            if (ValueUnitSpace != 0)
                ValueBorderRect = new Rect(ValueBorderRect.Left + ValueUnitSpace, ValueBorderRect.Top, ValueBorderRect.Width - ValueUnitSpace, ValueBorderRect.Height);

            // A disabled panel draws "Disabled" across the value/unit box and skips the value, the
            // unit and their fill and border.
            if (Disable == true)
            {
                DrawDisable(ValueBorderRect, "Disabled", fontNameValue);
            }
            else
            {

                if (ValueUnitBack != System.Drawing.Color.Transparent)
                    FillRectangle(new System.Drawing.SolidBrush(ValueUnitBack), ValueBorderRect);
                if (ValueUnitBorder != System.Drawing.Color.Transparent)
                    DrawRectangle(new System.Drawing.Pen(ValueUnitBorder, 1), ValueBorderRect);

                // Value text uses ValueRect, not the shifted box, so ValueUnitSpace moves only the
                // fill and border.
                DrawStringFull(def_value, Value, fontNameValue, valueStyle, valueBR, ValueRect, 0, valueFormat);
                // A positive unitDown moves the unit rect down without changing its height: a top
                // of 10 with unitDown 2 becomes 12.
                if (unitDown > 0)
                    UnitRect = new System.Windows.Rect(UnitRect.Left, UnitRect.Top + unitDown, UnitRect.Width, UnitRect.Height);
                DrawStringFull(def_unit, Unit, fontNameData, uniStyle, unitBR, UnitRect, 0, uniFormat);
            }
        }
        /// <summary>
        /// Value/unit-only panel with an on/off look: off keeps gray text on a WhiteSmoke fill with
        /// a Silver border, and on switches to onBaseColor as the fill with white value text, light
        /// gray unit text and a Gray border. The chosen brushes and colours go to
        /// DrawItemDataVU_BackFill along with the layout values.
        /// </summary>
        public void DrawItemDataVU_OnOff(bool onOffFlag, System.Windows.Rect rect,
                                         double compact, double valuePer,
                                         string def_value, string def_unit,
                                              string fontName, string Value, string Unit,
                                              System.Drawing.Color onBaseColor, double unitDown = 2)
        {
            System.Drawing.Brush valueTextBrush = System.Drawing.Brushes.DimGray;
            System.Drawing.Brush unitTextBrush = System.Drawing.Brushes.Gray;
            System.Drawing.Color valueUnitBackground = System.Drawing.Color.WhiteSmoke;
            System.Drawing.Color valueUnitBorder = System.Drawing.Color.Silver;
            if (onOffFlag == true)
            {
                valueTextBrush = System.Drawing.Brushes.White;
                unitTextBrush = System.Drawing.Brushes.LightGray;
                valueUnitBackground = onBaseColor;
                valueUnitBorder = System.Drawing.Color.Gray;
            }
            DrawItemDataVU_BackFill(rect, compact, valuePer,
                                    def_value, def_unit,
                                      fontName, Value, Unit,
                                      valueTextBrush, unitTextBrush,
                                      valueUnitBackground, valueUnitBorder, unitDown);
        }
        /// <summary>
        /// Connected variant of the value/unit panel: when disconnected the texts are blanked and
        /// the default fill and border stay, whatever onOffFlag is; when connected, onOffFlag
        /// applies the on look.
        /// </summary>
        public void DrawItemDataVU_OnOff(bool Connected, bool onOffFlag, System.Windows.Rect rect,
                                                 double compact, double valuePer,
                                                 string def_value, string def_unit,
                                                      string fontName, string Value, string Unit,
                                                      System.Drawing.Color onBaseColor, double unitDown = 2)
        {
            System.Drawing.Brush valueTextBrush = System.Drawing.Brushes.DimGray;
            System.Drawing.Brush unitTextBrush = System.Drawing.Brushes.Gray;
            System.Drawing.Color valueUnitBackground = System.Drawing.Color.WhiteSmoke;
            System.Drawing.Color valueUnitBorder = System.Drawing.Color.Silver;
            if (Connected == false)
            {
                Value = "";
                Unit = "";
                // These reassignments repeat the defaults set above, so a disconnected panel
                // always uses the off colours.
                valueUnitBackground = System.Drawing.Color.WhiteSmoke;
                valueUnitBorder = System.Drawing.Color.Silver;
            }
            else
            {
                if (onOffFlag == true)
                {
                    valueTextBrush = System.Drawing.Brushes.White;
                    unitTextBrush = System.Drawing.Brushes.LightGray;
                    valueUnitBackground = onBaseColor;
                    valueUnitBorder = System.Drawing.Color.Gray;
                }
            }
            DrawItemDataVU_BackFill(rect, compact, valuePer,
                                         def_value, def_unit,
                                      fontName, Value, Unit,
                                      valueTextBrush, unitTextBrush,
                                      valueUnitBackground, valueUnitBorder, unitDown);
        }
    }
}
