/*
 * Draws the parts of a data item tile: a value-and-unit pair, a title bar with an optional
 * background image, icon and description, and a two-part header/value cell whose colours follow
 * on, off and alarm flags. The public overloads choose colours or blank values, split the item
 * rectangle with Split_2_Percent and fill in fixed fonts, styles and formats. Each then hands off
 * to a private core method for its family, which draws background, images, border and text in a
 * fixed order. Instance methods draw through this class's own FillRectangle, DrawImage and
 * DrawStringFull members using WPF Rect geometry. The two static methods draw straight on the
 * Graphics of a WinForms TableLayoutPanel cell paint event using RectangleF geometry.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using sydetro.Type;
using FontStyle = System.Drawing.FontStyle;
namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// Draws value and unit over a filled background inside a border. The rect goes through
        /// Compact when compact is positive, then is split by valuePer into a bold, right-aligned
        /// value part (rts[0]) and a regular, left-aligned unit part (rts[1]), so the two texts
        /// meet at the split line with no gap added.
        /// </summary>
        public void DrawItemDataVU_BackFill(Rect rect, double compact, double valuePer, string def_value, string def_unit, string fontName, string Value, string Unit, Brush valueBR, Brush unitBR, System.Drawing.Color ValueUnitBack, System.Drawing.Color ValueUnitBorder, double unitDown = 2)
        {
            Rect rt = rect;
            // A zero or negative compact keeps the rect as given.
            if (compact > 0)
                rt = rect.Compact(compact);
            var rts = rt.Split_2_Percent( valuePer);
            DrawItemDataVU(def_value, def_unit, fontName, fontName, Value, Unit, valueBR, unitBR, FontStyle.Bold, FontStyle.Regular, iasm.AllRightFormat, iasm.AllLeftFormat, rts[0], rts[1], ValueUnitBack, ValueUnitBorder, 0, unitDown);
        }
        /// <summary>
        /// Same layout as the BackFill variant, but it passes the Transparent colour as both back
        /// and border colour, so the core skips the fill and the frame and draws only the text.
        /// </summary>
        public void DrawItemDataVU_Transparent(Rect rect, double compact, double valuePer, string def_value, string def_unit, string fontName, string Value, string Unit, Brush valuetextbrush, Brush unittextbrush, double unitDown = 2)
        {
            Rect rt = rect;
            if (compact > 0)
                rt = rect.Compact(compact);
            var rts = rt.Split_2_Percent( valuePer);
            DrawItemDataVU(def_value, def_unit, fontName, fontName, Value, Unit, valuetextbrush, unittextbrush
                , FontStyle.Bold, FontStyle.Regular, iasm.AllRightFormat, iasm.AllLeftFormat, rts[0], rts[1], Color.Transparent, Color.Transparent, 0, unitDown);
        }
        /// <summary>
        /// Variant for a live data point: when Connected is false, Value and Unit are blanked
        /// before drawing, so the core receives empty texts alongside def_value and def_unit, and
        /// DrawStringFull decides what appears.
        /// </summary>
        public void DrawItemDataVU_Transparent(Rect rect, double compact, double valuePer, string def_value, string def_unit, string fontName, bool Connected, string Value, string Unit, Brush valuetextbrush, Brush unittextbrush, double unitDown = 2)
        {
            Rect rt = rect;
            if (compact > 0)
                rt = rect.Compact(compact);
            var rts = rt.Split_2_Percent(valuePer);
            if (!Connected)
            {
                Value = "";
                Unit = "";
            }
            DrawItemDataVU(def_value, def_unit, fontName, fontName, Value, Unit, valuetextbrush, unittextbrush
                , FontStyle.Bold, FontStyle.Regular, iasm.AllRightFormat, iasm.AllLeftFormat, rts[0], rts[1], Color.Transparent, Color.Transparent, 0, unitDown);
        }
        /// <summary>
        /// Core of the value/unit family. The box behind both texts is the union of ValueRect and
        /// UnitRect. The box is filled and framed first so the text lands on top. The unit rect is
        /// moved down only after the box is drawn, so the shift affects the unit text and not the
        /// box.
        /// </summary>
        private void DrawItemDataVU(string def_value, string def_unit, string fontNameValue, string fontNameData,
            string Value, string Unit, Brush valueBR, Brush unitBR, FontStyle valueStyle, FontStyle uniStyle,
            StringFormat valueFormat, StringFormat uniFormat, Rect ValueRect, Rect UnitRect, System.Drawing.Color ValueUnitBack, System.Drawing.Color ValueUnitBorder, double ValueUnitSpace, double unitDown = 2)
        {
            // Rect is a struct, so Union changes only this copy and ValueRect still bounds the
            // value text. Example: value (0,0,60,20) and unit (60,0,30,20) give a box of
            // (0,0,90,20).
            Rect rToDraw = ValueRect;
            rToDraw.Union(UnitRect);
            // A non-zero space moves the left edge right and shrinks the width by the same amount,
            // keeping the right edge fixed; space 4 turns (0,0,90,20) into (4,0,86,20). Every
            // caller here passes 0.
            if (ValueUnitSpace != 0)
                rToDraw = new Rect(rToDraw.Left + ValueUnitSpace, rToDraw.Top, rToDraw.Width - ValueUnitSpace, rToDraw.Height);
            // The test compares against the named System.Drawing Transparent colour. A colour
            // built from ARGB values with zero alpha does not compare equal, so it would still be
            // filled.
            if (ValueUnitBack != Color.Transparent)
                FillRectangle(new SolidBrush(ValueUnitBack), rToDraw);
            if (ValueUnitBorder != Color.Transparent)
                DrawRectangle(new System.Drawing.Pen(ValueUnitBorder, 1), rToDraw);
            // The value text goes into the original ValueRect, not the space-adjusted box.
            DrawStringFull(def_value, Value, fontNameValue, valueStyle, valueBR, ValueRect, 0, valueFormat);
            // Only the top moves and the height stays, so with unitDown 2 a unit rect (60,0,30,20)
            // becomes (60,2,30,20), with its bottom two units below the box. Zero or negative
            // values leave it unchanged.
            if (unitDown > 0)
                UnitRect = new Rect(UnitRect.Left, UnitRect.Top + unitDown, UnitRect.Width, UnitRect.Height);
            DrawStringFull(def_unit, Unit, fontNameData, uniStyle, unitBR, UnitRect, 0, uniFormat);
        }
        /// <summary>
        /// Title bar with a solid background and no image; it forwards to DrawTitleCore with empty
        /// image arguments.
        /// </summary>
        public void DrawTitle_BG(Rect TitleAreaRect, System.Drawing.Color bgColor, System.Drawing.Color BorderColor, string fontName, System.Drawing.Brush TitleBr, System.Drawing.FontStyle TitleStyle, StringFormat TitleFormat, string Title
            , Brush DescBr = null, System.Drawing.FontStyle DescStyle = FontStyle.Regular, StringFormat DescFormat = null, string Desc = "", float DescFontSize = 0, float textSpace = 2, float imageSpace = 2)
        {
            DrawTitleCore(TitleAreaRect, null, "", null, bgColor, null, false,
                BorderColor, fontName, TitleBr, TitleStyle, TitleFormat, Title, DescBr, DescStyle, DescFormat, Desc, DescFontSize, textSpace, imageSpace);
        }
        /// <summary>
        /// Title bar over a header background image with no icon. It passes the Transparent colour,
        /// so no solid fill is made under the image.
        /// </summary>
        public void DrawTitle_Image(Rect TitleAreaRect, Image headerbg, bool imageClip, System.Drawing.Color BorderColor, string fontName, Brush TitleBr, FontStyle TitleStyle, StringFormat TitleFormat, string Title
            , Brush DescBr = null, System.Drawing.FontStyle DescStyle = FontStyle.Regular, StringFormat DescFormat = null, string Desc = "", float DescFontSize = 0, float textSpace = 2, float imageSpace = 2)
        {
            DrawTitleCore(TitleAreaRect, null, "", null, System.Drawing.Color.Transparent, headerbg, imageClip,
                BorderColor, fontName, TitleBr, TitleStyle, TitleFormat, Title, DescBr, DescStyle, DescFormat, Desc, DescFontSize, textSpace, imageSpace);
        }
        /// <summary>
        /// Same as the previous overload, with an icon image added at the left of the title.
        /// </summary>
        public void DrawTitle_Image(Rect TitleAreaRect, Image TitleImage, Image headerbg, bool imageClip, System.Drawing.Color BorderColor, string fontName, Brush TitleBr, FontStyle TitleStyle, StringFormat TitleFormat, string Title
            , Brush DescBr = null, System.Drawing.FontStyle DescStyle = FontStyle.Regular, StringFormat DescFormat = null, string Desc = "", float DescFontSize = 0, float textSpace = 2, float imageSpace = 2)
        {
            DrawTitleCore(TitleAreaRect, TitleImage, "", null, System.Drawing.Color.Transparent, headerbg, imageClip,
                BorderColor, fontName, TitleBr, TitleStyle, TitleFormat, Title, DescBr, DescStyle, DescFormat, Desc, DescFontSize, textSpace, imageSpace);
        }
        /// <summary>
        /// The icon comes from metafile bytes resolved through MetaInfo with wmfkey, instead of
        /// from an Image.
        /// </summary>
        public void DrawTitle_Image(Rect TitleAreaRect, string wmfkey, byte[] wmfimage, Image headerbg, bool imageClip, System.Drawing.Color BorderColor, string fontName, Brush TitleBr, FontStyle TitleStyle, StringFormat TitleFormat, string Title
            , Brush DescBr = null, System.Drawing.FontStyle DescStyle = FontStyle.Regular, StringFormat DescFormat = null, string Desc = "", float DescFontSize = 0, float textSpace = 2, float imageSpace = 2)
        {
            DrawTitleCore(TitleAreaRect, null, wmfkey, wmfimage, System.Drawing.Color.Transparent, headerbg, imageClip,
                BorderColor, fontName, TitleBr, TitleStyle, TitleFormat, Title, DescBr, DescStyle, DescFormat, Desc, DescFontSize, textSpace, imageSpace);
        }
        /// <summary>
        /// Draws in layers: solid background, header image, icon, border, then title and
        /// description, each layer painting over the earlier ones. The icon area's width pushes the
        /// title text to the right. The description is drawn only inside the title branch, so an
        /// empty Title suppresses Desc too.
        /// </summary>
        private void DrawTitleCore(Rect TitleAreaRect, Image TitleImage, string wmfkey, byte[] wmfimage, System.Drawing.Color bgColor, Image headerbg, bool imageClip, System.Drawing.Color BorderColor, string fontName, Brush TitleBr
            , FontStyle TitleStyle, StringFormat TitleFormat, string Title, Brush DescBr, FontStyle DescStyle, StringFormat DescFormat, string Desc, float DescFontSize, float textSpace = 2, float imageSpace = 2)
        {
            // Skipped for the named Transparent colour, which the image overloads pass, so only
            // DrawTitle_BG fills here.
            if (bgColor != System.Drawing.Color.Transparent)
                FillRectangle(new System.Drawing.SolidBrush(bgColor), TitleAreaRect);
            Rect titleImageRect = new Rect(0, 0, 0, 0);
            // The icon height leaves imageSpace at top and bottom: a height of 30 with imageSpace
            // 2 gives h 26. A bar shorter than twice imageSpace gives a zero or negative h, which
            // is not checked here.
            double h = TitleAreaRect.Height - imageSpace * 2;
            if (headerbg != null)
            {
                // With imageClip the image is drawn at its own pixel size from the top-left
                // corner, and the clip cuts off anything beyond the bar. Otherwise it is drawn
                // into the bar rect after AddHeight(1), still clipped to the bar.
                if (imageClip)
                {
                    this.SetClip(TitleAreaRect);
                    DrawImage(headerbg, new Rect(TitleAreaRect.Left, TitleAreaRect.Top, headerbg.Width, headerbg.Height));
                    this.ResetClip();
                }
                else
                {
                    Rect hb = TitleAreaRect.AddHeight(1);
                    this.SetClip(TitleAreaRect);
                    DrawImage(headerbg, hb);
                    this.ResetClip();
                }
            }
            // An Image icon takes precedence; the metafile path is tried only when TitleImage is
            // null.
            if (TitleImage != null)
            {
                // The width keeps the icon's aspect ratio at height h: a 64x32 image with h 26
                // gets width 52.
                titleImageRect = new Rect(TitleAreaRect.Left + imageSpace, TitleAreaRect.Top + imageSpace, h * TitleImage.Width / TitleImage.Height, h);
                DrawImage(TitleImage, titleImageRect);
                // The icon rect goes through AddWidth with textSpace, and its Width then sets how
                // far right the title starts. With no icon it stays the empty (0,0,0,0) rect and
                // adds nothing.
                titleImageRect = titleImageRect.AddWidth(textSpace);
            }
            else if (wmfkey != "" && wmfimage != null)
            {
                // The Metafile's Width and Height set the aspect ratio the same way as for an
                // Image.
                Metafile mf = MetaInfo(wmfkey, wmfimage);
                titleImageRect = new Rect(TitleAreaRect.Left + imageSpace, TitleAreaRect.Top + imageSpace, h * mf.Width / mf.Height, h);
                DrawImageEMF(mf, titleImageRect);
                titleImageRect = titleImageRect.AddWidth(textSpace);
            }
            // The border is drawn after the images, so it stays visible around them, and before
            // the text.
            if (BorderColor != System.Drawing.Color.Transparent)
                DrawRectangle(new System.Drawing.Pen(BorderColor), TitleAreaRect);
            if (Title != "")
            {
                // The title rect sits right of the icon area and is inset by textSpace at top and
                // bottom. For a bar (0,0,200,30) with no icon and textSpace 2, it is (2,2,198,26).
                Rect titleRect = new Rect(TitleAreaRect.Left + titleImageRect.Width + textSpace
                    , TitleAreaRect.Top + textSpace, TitleAreaRect.Width - titleImageRect.Width - textSpace, TitleAreaRect.Height - textSpace * 2);
                if (Desc == "")
                {
                    // Without a description, the title is drawn once, with centred horizontal
                    // alignment passed to DrawStringFull.
                    DrawStringFull(Title, fontName, TitleStyle, TitleBr, titleRect, 0, null, 1f, TitleFormat, BD_HAlign.Center);
                }
                else
                {
                    Rect[] spRect = titleRect.Split_2(0);
                    // With a description, the title rect goes through AddPoint(0,1). The
                    // description is drawn separately across the whole bar after Compact(1.5), not
                    // beside the icon, in a new Font built from fontName, DescFontSize and
                    // DescStyle.
                    DrawStringFull(Title, fontName, TitleStyle, TitleBr, titleRect.AddPoint(0, 1), 0, null, 1f, TitleFormat, BD_HAlign.Center);
                    DrawString(Desc, new System.Drawing.Font(fontName, DescFontSize, DescStyle), DescBr, TitleAreaRect.Compact(1.5), DescFormat);
                }
            }
        }
        /// <summary>
        /// On/off/alarm cell with an Image icon. When off it uses offBaseColor; when on it uses
        /// errorBaseColor if alarmOffFlag is set and onBaseColor if not. The chosen colour drives
        /// the header text brush, the value fill and both borders, while the value text is white.
        /// The icon is drawn grayed when the item is off.
        /// </summary>
        public void DrawItemColorHVU_OffOnError(Rect rect, double leftPercent, bool onOffFlag, bool alarmOffFlag, string imageKey, Image TitleImage, string def_header, string def_value, string fontName, string Header, string Value, string Unit, System.Drawing.Color offBaseColor, System.Drawing.Color onBaseColor, System.Drawing.Color errorBaseColor, bool isDisabled = false)
        {
            System.Drawing.Color col = offBaseColor;
            if (onOffFlag)
            {
                if (alarmOffFlag)
                { col = errorBaseColor; }
                else
                {
                    col = onBaseColor;
                }
            }
            Brush forecolor = System.Drawing.Brushes.White;
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            // The header gets rts[0] with left alignment and the value gets rts[1] with right
            // alignment; imageSpace 3 leaves a margin around the icon.
            DrawItemColorHVU(TitleImage, "", null, 3f, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, new System.Drawing.SolidBrush(col), forecolor, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], col, Color.Transparent, null, false, !onOffFlag, isDisabled);
        }
        /// <summary>
        /// Metafile-icon variant with the same colour rules. It has no isDisabled parameter, so the
        /// core's default of false applies.
        /// </summary>
        public void DrawItemColorHVU_OffOnError(Rect rect, double leftPercent, bool onOffFlag, bool alarmOffFlag, string wmfkey, byte[] wmfimage, string def_header, string def_value, string fontName, string Header, string Value, string Unit, System.Drawing.Color offBaseColor, System.Drawing.Color onBaseColor, System.Drawing.Color errorBaseColor)
        {
            System.Drawing.Color col = offBaseColor;
            if (onOffFlag)
            {
                if (alarmOffFlag)
                { col = errorBaseColor; }
                else
                {
                    col = onBaseColor;
                }
            }
            Brush forecolor = System.Drawing.Brushes.White;
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(null, wmfkey, wmfimage, 3f, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, new System.Drawing.SolidBrush(col), forecolor, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], col, Color.Transparent, null, false, !onOffFlag);
        }
        /// <summary>
        /// Text-only variant. With imageSpace 0, the core's icon height equals the full header
        /// height, and its early exit fires only for a non-positive header height.
        /// </summary>
        public void DrawItemColorHVU_OffOnError(Rect rect, double leftPercent, bool onOffFlag, bool alarmOffFlag, string def_header, string def_value, string fontName, string Header, string Value, string Unit, System.Drawing.Color offBaseColor, System.Drawing.Color onBaseColor, System.Drawing.Color errorBaseColor, bool isDisabled = false)
        {
            System.Drawing.Color col = offBaseColor;
            if (onOffFlag)
            {
                if (alarmOffFlag)
                { col = errorBaseColor; }
                else
                {
                    col = onBaseColor;
                }
            }
            Brush forecolor = System.Drawing.Brushes.White;
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(null, "", null, 0, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, new System.Drawing.SolidBrush(col), forecolor, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], col, Color.Transparent, null, false, !onOffFlag,isDisabled);
        }
        /// <summary>
        /// Two-state cell: onBaseColor when on and offBaseColor when off, with no alarm colour. It
        /// is otherwise drawn like the OffOnError overloads and is never disabled.
        /// </summary>
        public void DrawItemColorHVU_OnOff(Rect rect, double leftPercent, bool onOffFlag, string imageKey, Image TitleImage, string def_header, string def_value, string fontName, string Header, string Value, string Unit, System.Drawing.Color offBaseColor, System.Drawing.Color onBaseColor)
        {
            System.Drawing.Color col = offBaseColor;
            if (onOffFlag)
                col = onBaseColor;
            Brush forecolor = System.Drawing.Brushes.White;
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(TitleImage, "", null, 3f, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, new System.Drawing.SolidBrush(col), forecolor, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], col, Color.Transparent, null, false, !onOffFlag, false);
        }
        /// <summary>
        /// Metafile-icon form of the two-state cell.
        /// </summary>
        public void DrawItemColorHVU_OnOff(Rect rect, double leftPercent, bool onOffFlag, string wmfkey, byte[] wmfimage, string def_header, string def_value, string fontName, string Header, string Value, string Unit, System.Drawing.Color offBaseColor, System.Drawing.Color onBaseColor)
        {
            System.Drawing.Color col = offBaseColor;
            if (onOffFlag)
                col = onBaseColor;
            Brush forecolor = System.Drawing.Brushes.White;
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(null, wmfkey, wmfimage, 3f, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, new System.Drawing.SolidBrush(col), forecolor, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], col, Color.Transparent, null, false, !onOffFlag, false);
        }
        /// <summary>
        /// Text-only form of the two-state cell, with imageSpace 0.
        /// </summary>
        public void DrawItemColorHVU_OnOff(Rect rect, double leftPercent, bool onOffFlag, string def_header, string def_value, string fontName, string Header, string Value, string Unit, System.Drawing.Color offBaseColor, System.Drawing.Color onBaseColor)
        {
            System.Drawing.Color col = offBaseColor;
            if (onOffFlag)
                col = onBaseColor;
            Brush forecolor = System.Drawing.Brushes.White;
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(null, "", null, 0, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, new System.Drawing.SolidBrush(col), forecolor, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], col, Color.Transparent, null, false, !onOffFlag, false);
        }
        /// <summary>
        /// The caller supplies both brushes and a single BaseColor, which frames the header and
        /// fills and frames the value. The icon is never grayed and the cell is never disabled.
        /// </summary>
        public void DrawItemColorHVU_Simple(Rect rect, double leftPercent, Image TitleImage, string def_header, string def_value, string fontName,
            string Header, string Value, string Unit, Brush headerBR, Brush valueBR, System.Drawing.Color BaseColor)
        {
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(TitleImage, "", null, 3f, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, headerBR, valueBR, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], BaseColor, Color.Transparent, null, false, false, false);
        }
        /// <summary>
        /// Metafile-icon form of the simple cell.
        /// </summary>
        public void DrawItemColorHVU_Simple(Rect rect, double leftPercent, string wmfkey, byte[] wmfimage, string def_header, string def_value, string fontName,
            string Header, string Value, string Unit, Brush headerBR, Brush valueBR, System.Drawing.Color BaseColor)
        {
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(null, wmfkey, wmfimage, 3, def_header, def_value, fontName, fontName, 1, 1, Header, Value, Unit, headerBR, valueBR, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], BaseColor, Color.Transparent, null, false, false, false);
        }
        /// <summary>
        /// Text-only form of the simple cell, with imageSpace 0.
        /// </summary>
        public void DrawItemColorHVU_Simple(Rect rect, double leftPercent, string def_header, string def_value, string fontName,
            string Header, string Value, string Unit, Brush headerBR, Brush valueBR, System.Drawing.Color BaseColor)
        {
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            DrawItemColorHVU(null, "", null, 0, def_header, def_value, fontName, fontName, 1f, 1f, Header, Value, Unit, headerBR, valueBR, FontStyle.Bold, FontStyle.Bold, iasm.AllLeftFormat, iasm.AllRightFormat, rts[0], rts[1], BaseColor, Color.Transparent, null, false, false, false);
        }
        /// <summary>
        /// Core of the header/value cell. It draws the optional header fill, header background
        /// image, icon, header text and header border. It then draws either the disabled rendering
        /// or the value fill, text and border. Value and Unit are joined with no separator, so "12"
        /// and "kW" show as "12kW".
        /// </summary>
        private void DrawItemColorHVU(Image TitleImage, string wmfkey, byte[] wmfimage, float imageSpace, string def_header, string def_value, string fontNameHeader, string fontNameValue, float headerSpace, float valueSpace,
            string Header, string Value, string Unit, Brush headerBR, Brush valueBR, FontStyle headerStyle, FontStyle valueStyle,
            StringFormat headerFormat, StringFormat valueFormat, Rect HeaderRect, Rect ValueRect, System.Drawing.Color BaseColor, System.Drawing.Color HeaderBack, Image HeaderBG, bool imageClip = false, bool TitleImageisGray = false,bool isDisabled=false)
        {
            // Every public caller passes Transparent and a null HeaderBG, so the header gets no
            // fill or image from these calls; its look comes from the text and the BaseColor
            // border.
            if (HeaderBack != System.Drawing.Color.Transparent)
                this.FillRectangle(new System.Drawing.SolidBrush(HeaderBack), HeaderRect);

            if (HeaderBG != null)
            {
                if (imageClip)
                {
                    this.SetClip(HeaderRect);
                    this.DrawImage(HeaderBG, new Rect(HeaderRect.Left, HeaderRect.Top, HeaderBG.Width, HeaderBG.Height));
                    this.ResetClip();
                }
                else
                {
                    Rect hb = HeaderRect.AddHeight(1);
                    this.SetClip(HeaderRect);
                    this.DrawImage(HeaderBG, hb);
                    this.ResetClip();
                }
            }
            Rect titleImageRect = new Rect(0, 0, 0, 0);
            double h = HeaderRect.Height - imageSpace * 2;
            // Returns before any text, border or value is drawn when the header is too short for
            // the icon margins. With imageSpace 3, a header 6 high gives h 0 and leaves the value
            // half blank.
            if (h <= 0)
                return;
            if (TitleImage != null)
            {
                // The icon sits only half of imageSpace from the left but a full imageSpace from
                // the top. Its width follows the aspect ratio: h 18 with a 32x32 image gives width
                // 18.
                titleImageRect = new Rect(HeaderRect.Left + imageSpace * 0.5, HeaderRect.Top + imageSpace, h * TitleImage.Width / TitleImage.Height, h);
                this.DrawImage(TitleImage, titleImageRect, TitleImageisGray);
                // The icon rect goes through AddWidth with imageSpace, and its resulting Width
                // pushes the header text right.
                titleImageRect = titleImageRect.AddWidth(imageSpace);
            }
            else if (wmfkey != "" && wmfimage != null)
            {
                Metafile mf = MetaInfo(wmfkey, wmfimage);
                titleImageRect = new Rect(HeaderRect.Left + imageSpace * 0.5, HeaderRect.Top + imageSpace, h * mf.Width / mf.Height, h);
                this.DrawImageEMF(mf, titleImageRect, TitleImageisGray);
                titleImageRect = titleImageRect.AddWidth(imageSpace);
            }
            if (Header != "")
            {
                // The header text starts right of the icon area plus headerSpace and is inset by
                // headerSpace at top and bottom. With headerSpace 1, no icon and a header of
                // (0,0,80,24), it is (1,1,79,22).
                Rect titleRect = new Rect(HeaderRect.Left + titleImageRect.Width + headerSpace
                    , HeaderRect.Top + headerSpace, HeaderRect.Width - titleImageRect.Width - headerSpace, HeaderRect.Height - headerSpace * 2);
                this.DrawStringFull(def_header, Header, fontNameHeader, headerStyle, headerBR, titleRect, 0, headerFormat);
            }
            // The header is framed in BaseColor after its text, whether or not the cell is
            // disabled.
            this.DrawRectangle(new System.Drawing.Pen(BaseColor), HeaderRect);
            // A disabled cell skips the BaseColor fill and value text and draws through
            // DrawDisable with the value rect, Unit and the value font name.
            if (isDisabled)
            {
                DrawDisable(ValueRect, Unit
                    , fontNameValue);
            }
            else
            {
                this.FillRectangle(new System.Drawing.SolidBrush(BaseColor), ValueRect);
                // The text is skipped only when Value and Unit are both empty.
                if ((Value + Unit) != "")
                {
                    Rect v = ValueRect;
                    // Every caller here passes 1, so the value rect always goes through Compact(1)
                    // before the text is drawn.
                    if (valueSpace > 0)
                        v = ValueRect.Compact(valueSpace);
                    this.DrawStringFull(def_value, Value + Unit, fontNameValue, valueStyle, valueBR, v, 0, valueFormat);
                }
                this.DrawRectangle(new System.Drawing.Pen(BaseColor), ValueRect);
            }
        }
        /// <summary>
        /// Static variant for WinForms TableLayoutPanel cell painting. On with no alarm and
        /// canNumber set, it picks offBaseColor when Value converts to 0 and onBaseColor otherwise.
        /// When off, Value and Unit are cleared, so only the header shows beside an empty box
        /// filled with offBaseColor.
        /// </summary>
        public static void DrawItemColorHVU_OffOnError(
            TableLayoutCellPaintEventArgs e, Rect rect, double leftPercent, bool onOffFlag, bool alarmOffFlag, bool canNumber, string imageKey, Image TitleImage, string fontName, string Header, string Value, string Unit, System.Drawing.Color offBaseColor,System.Drawing.Color onBaseColor,System.Drawing.Color onForeColor, System.Drawing.Color errorBaseColor, float titlFontSize = 12, float dataFontSize = 11, System.Drawing.StringFormat valueformat = null, bool Disable=false)
        {
            System.Drawing.Color col = offBaseColor;
            if (onOffFlag)
            {
                if (alarmOffFlag)
                { col = errorBaseColor; }
                else
                {
                    if (canNumber)
                    {
                        // A Value converting to 0 takes the off colour but still shows its text,
                        // because Value is cleared only when onOffFlag is false.
                        if (Value.ToDouble() == 0)
                        {
                            col = offBaseColor;
                        }
                        else
                        {
                            col = onBaseColor;
                        }
                    }
                    else
                    {
                        col = onBaseColor;
                    }
                }
            }
            else
            {
                // Clearing here leaves the value box empty while off.
                Value = "";
                Unit = "";
            }
            // The header brush uses the state colour while off and onForeColor whenever on,
            // including the alarm and zero-value cases.
            System.Drawing.Color fc = col;
            if (onOffFlag)
                fc = onForeColor;
            Brush forecolor = System.Drawing.Brushes.White;
            // A null format falls back to right alignment.
            if (valueformat == null)
                valueformat = iasm.AllRightFormat;
            Rect[] rts = rect.Split_2_Percent(leftPercent);
            // Rects are converted to RectangleF for the Graphics calls; titlFontSize and
            // dataFontSize fix the header and value font sizes.
            DrawItemColorHVU(e, TitleImage, "", null, 3f, fontName, fontName, 1f, 1f,
                Header, Value, Unit, new System.Drawing.SolidBrush(fc), forecolor, FontStyle.Bold, FontStyle.Bold,
                iasm.AllLeftFormat, valueformat, rts[0].ToRectangleF(), rts[1].ToRectangleF(), col, System.Drawing.Color.Transparent, null, false, !onOffFlag, titlFontSize, dataFontSize, Disable);
        }
        /// <summary>
        /// Static counterpart of the instance core, drawing straight on e.Graphics. It has no h
        /// &lt;= 0 early exit, so a short header still gets its text, border and value drawn. A
        /// disabled cell draws the literal text "Disabled" through DrawDisable.
        /// </summary>
        private static void DrawItemColorHVU(TableLayoutCellPaintEventArgs e, Image TitleImage, string wmfkey, byte[] wmfimage, float imageSpace, string fontNameHeader, string fontNameValue, float headerSpace, float valueSpace,
            string Header, string Value, string Unit, Brush headerBR, Brush valueBR, FontStyle headerStyle, FontStyle valueStyle,
            StringFormat headerFormat, StringFormat valueFormat, RectangleF HeaderRect, RectangleF ValueRect, System.Drawing.Color BaseColor, System.Drawing.Color HeaderBack, Image HeaderBG, bool imageClip = false, bool TitleImageisGray = false, float titlFontSize = 12, float dataFontSize = 11, bool Disable=false)
        {
            if (HeaderBack != System.Drawing.Color.Transparent)
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(HeaderBack), HeaderRect);
            if (HeaderBG != null)
            {
                if (imageClip)
                {
                    e.Graphics.SetClip(HeaderRect);
                    e.Graphics.DrawImage(HeaderBG, new RectangleF(HeaderRect.Left, HeaderRect.Top, HeaderBG.Width, HeaderBG.Height));
                    e.Graphics.ResetClip();
                }
                else
                {
                    RectangleF hb = HeaderRect.AddHeight(1f);
                    e.Graphics.SetClip(HeaderRect);
                    e.Graphics.DrawImage(HeaderBG, hb);
                    e.Graphics.ResetClip();
                }
            }
            RectangleF titleImageRect = new RectangleF(0, 0, 0, 0);
            // The icon height keeps imageSpace margins and is not checked for zero or negative
            // values.
            float h = HeaderRect.Height - imageSpace * 2;
            if (TitleImage != null)
            {
                titleImageRect = new RectangleF((float)(HeaderRect.Left + imageSpace * 0.5), (float)(HeaderRect.Top + imageSpace), (float)(h * TitleImage.Width / TitleImage.Height), (float)h);
                ImageAttributes ia = null;
                // Grays the icon with a GDI+ ColorMatrix. Each output R, G and B becomes 0.3R +
                // 0.59G + 0.11B of the source, and Matrix33 = 0.5 halves the alpha. An opaque red
                // pixel (255,0,0) becomes about (77,77,77) at half opacity.
                if (TitleImageisGray)
                {
                    ia = new ImageAttributes();
                    ColorMatrix cm = new ColorMatrix(
                        new float[][]{
                            new float[]{0.3f,0.3f,0.3f,0,0},
                            new float[]{0.59f,0.59f,0.59f,0,0},
                            new float[]{0.11f,0.11f,0.11f,0,0},
                            new float[]{0,0,0,1,0},
                            new float[]{0,0,0,0,1}
                        }
                    );
                    cm.Matrix33 = 0.5f;
                    ia.SetColorMatrix(cm);
                }
                // The whole source image, in pixel units, is scaled into the icon rect converted
                // to a Rectangle. With ia null, the image is drawn unchanged.
                e.Graphics.DrawImage(TitleImage, titleImageRect.ToRectangle(), 0, 0, TitleImage.Width, TitleImage.Height, GraphicsUnit.Pixel, ia);
                titleImageRect = titleImageRect.AddWidth(imageSpace);
            }
            else if (wmfkey != "" && wmfimage != null)
            {
                // Metafile icons are drawn without the gray attributes, even when TitleImageisGray
                // is set.
                Metafile mf = staticMetaInfo(wmfkey, wmfimage);
                titleImageRect = new RectangleF((float)(HeaderRect.Left + imageSpace * 0.5), (float)(HeaderRect.Top + imageSpace), (float)(h * mf.Width / mf.Height), (float)h);
                e.Graphics.DrawImage(mf, titleImageRect);
                titleImageRect = titleImageRect.AddWidth(imageSpace);
            }
            if (Header != "")
            {
                RectangleF titleRect = new RectangleF(HeaderRect.Left + titleImageRect.Width + headerSpace
                    , HeaderRect.Top + headerSpace, HeaderRect.Width - titleImageRect.Width - headerSpace, HeaderRect.Height - headerSpace * 2);
                // A new Font is built on each call from fontNameHeader and titlFontSize.
                e.Graphics.DrawString(Header, new System.Drawing.Font(fontNameHeader, titlFontSize, headerStyle), headerBR, titleRect, headerFormat);
            }
            e.Graphics.DrawRectangle(new System.Drawing.Pen(BaseColor), HeaderRect);
            if (Disable)
            {
                DrawDisable(e, ValueRect.ToRect(), "Disabled", fontNameValue);
            }
            else
            {
                // The value box is filled with BaseColor, its text is drawn in a Font of
                // dataFontSize, and it is then framed in the same colour.
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(BaseColor), ValueRect);
                if ((Value + Unit) != "")
                {
                    RectangleF v = ValueRect;
                    if (valueSpace > 0)
                        v = ValueRect.Compact(valueSpace);
                    e.Graphics.DrawString(Value + Unit, new System.Drawing.Font(fontNameValue, dataFontSize, headerStyle), valueBR, v, valueFormat);
                }
                e.Graphics.DrawRectangle(new System.Drawing.Pen(BaseColor), ValueRect);
            }
        }
    }
}
