/*
 * Draws text onto a WPF DrawingContext in one of two modes: vector text built from FormattedText
 * geometry, or bitmap text put together byte by byte from font files into a BGRA pixel buffer.
 * DrawText and DrawTextTable are the public drawing methods. Each resolves the string and the font
 * from its settings, pushes a clip and pops it before every return (DrawText only when masking is
 * asked for). The vector mode goes through CoreVectorDrawing, which uses DoesGlyphExist and a
 * shared GDI device context to blank out characters the font cannot show. The bitmap mode loads
 * each font file once into the static AllBitmapFont cache through LoadBitmapFont and passes the
 * bytes to CoreBitmapDrawing, which lays out the lines, aligns them and builds a BitmapSource.
 * MarginCalCul and DrawAreaCalCul produce the inset area that DrawText draws into; CrateTextHeight
 * and CrateTextSize are measurement helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Markup;
using System.Collections;
using sydetro;

namespace LibrarySolution
{
    /// <summary>
    /// Stateless apart from three shared static members: the AllBitmapFont file cache, and the GDI+
    /// Graphics object with its device handle used for glyph checks. All of them live for the whole
    /// process and are shared by every caller.
    /// </summary>
    public static class DrawTextFunc
    {
        public static double TextMargin = 3;
        #region "TextHeight"

        /// <summary>
        /// Height comes from the same measurement path that drawing uses. For vector fonts it is
        /// the FormattedText line-box height, built with the display's own font name. For bitmap
        /// fonts it is the height that FontFunc reports. Margins are not included, unlike
        /// CrateTextSize, and a FontType other than the two handled ones returns 0.
        /// </summary>
        public static double CrateTextHeight(string text, CharDisplay DrawText)
        {
            double TextHeight = 0;
            switch (DrawText.FontType)
            {
                case FontTypes.Vector:
                    // Building the full FormattedText also runs the glyph-existence check, so
                    // missing characters are measured as spaces, the same as when they are drawn.
                    FormattedText ft = CoreVectorDrawing(DrawText.VectorFont, DrawText.VectorFont.FontName, text);
                    TextHeight = ft.Height;
                    break;
                case FontTypes.Bitmap:
                    TextHeight = FontFunc.GetBitmapFontSize(text, DrawText.BitmapFont).Height;
                    break;
            }
            return TextHeight;
        }


        /// <summary>
        /// Adds the margin list to the measured text, reading it as [left, top, right, bottom].
        /// Example: text measuring 40x12 with Margin [2,1,3,1] gives 40+2+3 = 45 wide and 12+1+1 =
        /// 14 high.
        /// </summary>
        public static Size CrateTextSize(string text, CharDisplay DrawText)
        {
            Size tsize = new Size();
            switch (DrawText.FontType)
            {
                case FontTypes.Vector:
                    FormattedText ft = CoreVectorDrawing(DrawText.VectorFont, DrawText.VectorFont.FontName, text);
                    // Indexes 0 and 2 are the horizontal margins, so the list must hold at least
                    // four entries here.
                    tsize.Width = ft.Width + DrawText.VectorFont.Margin[0] + DrawText.VectorFont.Margin[2];
                    tsize.Height = ft.Height + DrawText.VectorFont.Margin[1] + DrawText.VectorFont.Margin[3];

                    break;
                case FontTypes.Bitmap:
                    // The bitmap branch takes its size from FontFunc but still reads its margins
                    // from DrawText.VectorFont. VectorFont must therefore be non-null and hold
                    // four margin entries even for a bitmap display.
                    var bitmapSize = FontFunc.GetBitmapFontSize(text, DrawText.BitmapFont);
                    tsize.Width = bitmapSize.Width + DrawText.VectorFont.Margin[0] + DrawText.VectorFont.Margin[2];
                    tsize.Height = bitmapSize.Height + DrawText.VectorFont.Margin[1] + DrawText.VectorFont.Margin[3];
                    break;
            }

            return tsize;
        }


        #endregion

        public static void Init()
        {
        }
        /// <summary>
        /// Turns the active font's margin list, ordered [left, top, right, bottom], into a
        /// Thickness. An empty list gives a zero Thickness, and so does a vector display whose
        /// VectorFont is null. The bitmap branch has no null check, so BitmapFont must be set when
        /// FontType is Bitmap. A non-empty list must have at least four entries.
        /// </summary>
        public static Thickness MarginCalCul(CharDisplay Cdata)
        {
            Thickness mTag = new Thickness();

            switch (Cdata.FontType)
            {
                case FontTypes.Vector:
                    if (Cdata.VectorFont != null)
                    {
                        if (Cdata.VectorFont.Margin.Count != 0)
                            mTag = new Thickness(Cdata.VectorFont.Margin[0],
                                                  Cdata.VectorFont.Margin[1],
                                                  Cdata.VectorFont.Margin[2],
                                                  Cdata.VectorFont.Margin[3]);
                    }
                    break;
                case FontTypes.Bitmap:

                    if (Cdata.BitmapFont.Margin.Count != 0)
                        mTag = new Thickness(Cdata.BitmapFont.Margin[0],
                                              Cdata.BitmapFont.Margin[1],
                                              Cdata.BitmapFont.Margin[2],
                                              Cdata.BitmapFont.Margin[3]);
                    break;
            }
            return mTag;

        }
        /// <summary>
        /// Insets MainRect by the margin. Example: MainRect (10,20,100,50) with Thickness (3,2,3,2)
        /// gives P1 (13,22) and P2 (107,68), so the result is the rectangle at (13,22) sized 94x46.
        /// The result is always anchored at the inset top-left corner P1.
        /// </summary>
        public static Rect DrawAreaCalCul(Thickness Margin, Rect MainRect)
        {
            Point P1 = new Point(MainRect.X + Margin.Left, MainRect.Y + Margin.Top);
            Point P2 = new Point(MainRect.Right - Margin.Right, MainRect.Bottom - Margin.Bottom);

            double Width = Math.Abs(P2.X - P1.X);
            double Height = Math.Abs(P2.Y - P1.Y);

            if (Width < 0)
                Width = 0;
            if (Height < 0)
                Height = 0;

            return new Rect(P1, new Size(Width, Height));
        }
        #region "그리기모드"

        /// <summary>
        /// Draws one text item and returns a GeometryGroup. For vector text the group holds the
        /// text's ink-bounds rectangle and its flattened glyph path. For bitmap text an image is
        /// drawn straight onto the context and the returned group stays empty. The method returns
        /// null only when the display has no VectorFont or BitmapFont for its FontType. AngleData
        /// is compared only with exact values 0, 90, 180 and 270, and it changes only margins, clip
        /// size and alignment; the method itself applies no rotation.
        /// </summary>
        public static GeometryGroup DrawText(
            ProjectData Pdata, BitmapFontinfo bitmapinfo,
            DrawingContext drawingContext, Rect MainRect, CharSetting DrawText,
            bool isTextMasking, string DisplayData = null, bool isTextObject = false, object TAG = null, float AngleData = 0.0f)
        {

            GeometryGroup mGeometryGroup = new GeometryGroup();
            // Nonzero fill keeps overlapping contours inside the group filled, instead of leaving
            // holes where they cross.
            mGeometryGroup.FillRule = FillRule.Nonzero;

            Thickness DisplayMargin = MarginCalCul(DrawText.Display);
            // Kept as a separate copy of the untouched rectangle, because the clip is built from
            // it rather than from the margin-reduced AreaData.
            Rect MainRectData = new Rect(MainRect.X, MainRect.Y, MainRect.Width, MainRect.Height);

            Rect AreaData = new Rect();
            switch (DrawText.Display.FontType)
            {
                case FontTypes.Vector:
                    // At 90 and 270 degrees the right and bottom margins trade places:
                    // Thickness(L,T,R,B) becomes (L,T,B,R). Example: margins (1,2,3,4) become
                    // (1,2,4,3) before the area is inset.
                    if (AngleData == 270 || AngleData == 90)
                        DisplayMargin = new Thickness(DisplayMargin.Left, DisplayMargin.Top, DisplayMargin.Bottom, DisplayMargin.Right);

                    AreaData = DrawAreaCalCul(DisplayMargin, MainRect);
                    break;
                case FontTypes.Bitmap:
                    // Bitmap text gets the whole rectangle here. Its margins are applied later,
                    // inside CoreBitmapDrawing, when the text buffer is copied into the target.
                    AreaData = MainRect;
                    break;
            }

            // The clip pushed here must be popped at the end. Both early "return null" statements
            // below come after this push, so they pop it before returning.
            if (isTextMasking)
            {
                // For 90 and 270 degrees the clip keeps the same origin but swaps width and
                // height. Example: a 100x30 rectangle clips as 30x100. Any other angle leaves
                // ClippingObj null when it is pushed.
                RectangleGeometry ClippingObj = null;
                if (AngleData == 0 || AngleData == 180)
                    ClippingObj = new RectangleGeometry(MainRectData);
                else if (AngleData == 90)
                    ClippingObj = new RectangleGeometry(new Rect(MainRectData.X, MainRectData.Y, MainRectData.Height, MainRectData.Width));
                else if (AngleData == 270)
                    ClippingObj = new RectangleGeometry(new Rect(MainRectData.X, MainRectData.Y, MainRectData.Height, MainRectData.Width));
                drawingContext.PushClip(ClippingObj);
            }
            // Both displays are read up front; only the one that matches FontType is checked for
            // null, and only that one must be present.
            VectorFontDisplay dtext = DrawText.Display.VectorFont;
            BitmapFontDisplay bfont = DrawText.Display.BitmapFont;
            string mDraw = "";
            string mFont = "";
            switch (DrawText.Display.FontType)
            {
                case FontTypes.Vector:
                    // Pops the clip pushed above before leaving, so the caller's DrawingContext
                    // stack stays balanced.
                    if (dtext == null)
                    {
                        if (isTextMasking)
                            drawingContext.Pop();
                        return null;
                    }
                    // Picks the string to draw and the font family by data type. Any mFont left
                    // empty falls back to "tahoma" in CoreVectorDrawing.
                    switch (DrawText.Data.Vector.DataType)
                    {
                        case CharDataType.ResourseID:
                            //ID     출력
                            mDraw = LanguageFunc.FindResourceData(Pdata, DrawText.Data.Vector.VectorTableKey, DrawText.Data.Vector.VetorTableIndexKey);
                            // The font comes from the default language entry only when
                            // DefaultLanguageIndex is inside the table. Otherwise mFont stays
                            // empty and the fallback family is used.
                            if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count > Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex)
                            {
                                LanguageInfo mLang = Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos[Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex];
                                mFont = mLang.FontName;
                            }
                            break;
                        case CharDataType.ASCII:
                            //문자  출력
                            mDraw = DrawText.Data.Vector.StaticText;
                            // TAG is unboxed straight to TextInputType, so a non-null TAG of any
                            // other type throws InvalidCastException here. With a null TAG, mFont
                            // stays empty.
                            if (TAG != null)
                            {
                                var temp = (TextInputType)TAG;
                                switch (temp)
                                {
                                    case TextInputType.ascii:
                                        mFont = dtext.FontName;
                                        break;
                                    case TextInputType.unicode:
                                        // With an empty LangDisplayInputFont list, unicode input
                                        // leaves mFont empty, and the fallback family is used.
                                        if (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count != 0)
                                        {
                                            // The chosen font name is written back into the shared
                                            // display settings as well as into mFont, so the
                                            // change persists after this call.
                                            if (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count > DrawText.Display.VectorFont.IMEIndex)
                                            {
                                                var mLang = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[DrawText.Display.VectorFont.IMEIndex];
                                                dtext.FontName = mFont = mLang.FontName;
                                            }
                                            else
                                            {
                                                // An IMEIndex past the end is clamped to the last
                                                // entry and stored back on the display. Example:
                                                // with 3 input fonts and IMEIndex 5, the index
                                                // becomes 2.
                                                DrawText.Display.VectorFont.IMEIndex = (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count - 1);
                                                var mLang = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[DrawText.Display.VectorFont.IMEIndex];
                                                dtext.FontName = mFont = mLang.FontName;
                                            }
                                        }
                                        break;
                                }
                            }

                            break;
                        case CharDataType.StaticData:
                            //Static  출력
                            mDraw = DrawText.Data.Vector.StaticText;
                            mFont = dtext.FontName;

                            break;
                        case CharDataType.AddressData:
                            // AddressData and Number, like StaticData, draw the stored StaticText
                            // in the display's own font. Any live value then reaches the drawing
                            // only through the DisplayData fallback below, when StaticText is
                            // empty.
                            mDraw = DrawText.Data.Vector.StaticText;
                            mFont = dtext.FontName;
                            break;
                        case CharDataType.Number:
                            mDraw = DrawText.Data.Vector.StaticText;
                            mFont = dtext.FontName;
                            break;
                    }
                    // Caller-supplied DisplayData is used only when the resolved text is null or
                    // empty. A final empty-string default lets the code below call string methods
                    // on mDraw without null checks.
                    if (mDraw.IsNullOrEmpty())
                        mDraw = DisplayData;
                    if (mDraw == null) mDraw = "";

                    break;
                case FontTypes.Bitmap:
                    // Same early exit as the vector branch, again balancing the optional clip
                    // before returning null.
                    if (bfont == null)
                    {
                        if (isTextMasking)
                            drawingContext.Pop();
                        return null;
                    }
                    switch (DrawText.Data.Bitmap.DataType)
                    {
                        case CharDataType.ResourseID:
                            //ID     출력
                            mDraw = LanguageFunc.FindBitmapResourceData(Pdata, DrawText.Data.Bitmap.BitmapTableKey, DrawText.Data.Bitmap.BitmapTableIndexKey);
                            break;
                        case CharDataType.StaticData:
                            // Lone line feeds are rewritten to CR LF and saved back into the
                            // settings, but only when the text contains no carriage return at all.
                            // CoreBitmapDrawing counts lines by '\r' and skips '\n', so "AB\nCD"
                            // would otherwise draw as one line. After the rewrite it becomes
                            // "AB\r\nCD".
                            if (DrawText.Data.Bitmap.StaticText != null && DrawText.Data.Bitmap.StaticText.Contains("\n"))
                            {
                                if (!DrawText.Data.Bitmap.StaticText.Contains("\r"))
                                    DrawText.Data.Bitmap.StaticText = DrawText.Data.Bitmap.StaticText.Replace("\n", "\r\n");
                            }
                            mDraw = DrawText.Data.Bitmap.StaticText;


                            // The bitmap data types handled here are ResourseID and StaticData.
                            // Any other type leaves mDraw empty, so DisplayData is drawn.
                            break;

                    }
                    if (mDraw.IsNullOrEmpty())
                        mDraw = DisplayData;
                    if (mDraw == null) mDraw = "";
                    break;
            }
            switch (DrawText.Display.FontType)
            {
                case FontTypes.Vector:
                    // The geometry is built with its origin at the inset area's top-left. Every
                    // alignment shift below is measured from that point.
                    FormattedText FT = CoreVectorDrawing(dtext, mFont, mDraw);

                    //왼쪽 높이 스페이스 제거
                    Geometry ST = FT.BuildGeometry(new Point(AreaData.X, AreaData.Y));

                    // Passing an empty array trims whitespace. trim1 keeps the text without
                    // leading whitespace, and trim0 keeps it without trailing whitespace.
                    var trim0 = mDraw.TrimEnd(Array.Empty<Char>());
                    var trim1 = mDraw.TrimStart(Array.Empty<Char>());
                    // nChk corrects vertical centering for blank lines, which have no ink and so
                    // are missing from the geometry bounds. Each leading newline subtracts half
                    // the font size and each trailing newline adds half. Middle alignment
                    // subtracts nChk, so leading blank lines push the text down. Example: font
                    // size 20 with text "\r\nABC" gives nChk = -10, which moves the text 10 units
                    // lower.
                    var nChk = 0.0;
                    // Whitespace-only text has trimmed length 0 and skips the correction. Matches
                    // are counted with Environment.NewLine, so only full newline sequences count.
                    if (trim1.Length != mDraw.Length && trim1.Length > 0)
                    {
                        var str = mDraw.Replace(trim1, "");
                        var matches = Regex.Matches(str, Environment.NewLine);
                        nChk -= (dtext.FontSizes / 2d) * matches.Count;
                    }
                    if (trim0.Length != mDraw.Length && trim0.Length > 0)
                    {
                        var str = mDraw.Replace(trim0, "");
                        var matches = Regex.Matches(str, Environment.NewLine);
                        nChk += (dtext.FontSizes / 2d) * matches.Count;
                    }


                    // Flattening turns curves into line segments. Its Bounds give the tight ink
                    // rectangle that becomes the background box, so the background hugs the glyphs
                    // rather than filling the area.
                    var textGeo = ST.GetFlattenedPathGeometry();

                    var recGeo = new RectangleGeometry(textGeo.Bounds);
                    mGeometryGroup.Children.Add(recGeo);
                    mGeometryGroup.Children.Add(textGeo);

                    // One TransformGroup holds the scale now and the translate added later. The
                    // translate is added after the scale, so the alignment shift is not stretched.
                    TransformGroup mTransform = new TransformGroup();

                    ScaleTransform stransform = new ScaleTransform();
                    // FontHStretch is a percentage: 100 leaves the width unchanged and 80 narrows
                    // it to 0.8. Scaling about AreaData's top-left keeps that corner fixed.
                    stransform.ScaleX = (float)dtext.FontHStretch / 100f;
                    stransform.CenterX = AreaData.X;
                    stransform.CenterY = AreaData.Y;
                    mTransform.Children.Add(stransform);

                    // These are aliases: the background rectangle and the text path share the same
                    // TransformGroup instance, so the translate added later moves both together.
                    PathGeometry MainData = textGeo;
                    RectangleGeometry BackData = recGeo;
                    TransformGroup mtarget = mTransform;
                    Transform FinalTransform = mtarget;
                    BackData.Transform = mtarget;
                    MainData.Transform = FinalTransform;

                    TranslateTransform mTranslate = new TranslateTransform();

                    // The vertical branches at 90 and 270 degrees use the area's Width where the
                    // upright cases use Height, because the area is laid out sideways. Any angle
                    // other than 0, 90, 180 or 270 leaves Y at 0.
                    switch (dtext.VertialAlign)
                    {
                        case VAlign.Top:
                            if (AngleData == 0 || AngleData == 180)
                            {
                                // Moves the ink top to the area top. Negative results are clamped
                                // to 0, so Top never lifts the text; when the ink already starts
                                // below AreaData.Y it stays where BuildGeometry put it.
                                mTranslate.Y = AreaData.Y - recGeo.Bounds.Y;
                            }
                            else if (AngleData == 90 || AngleData == 270)
                            {
                                mTranslate.Y = AreaData.Y - recGeo.Bounds.Y;
                            }
                            if (mTranslate.Y < 0)
                                mTranslate.Y = 0;
                            break;
                        case VAlign.Middle:
                            if (AngleData == 0 || AngleData == 180)
                            {
                                // Example: AreaData.Y 22 and Height 46, ink Bounds.Y 25 and Height
                                // 14, nChk 0. Then (22-25) + (23-7) = 13, so the ink runs from 38
                                // to 52, centred on 45 = 22+23.
                                mTranslate.Y = (AreaData.Y - recGeo.Bounds.Y) + ((AreaData.Height / 2) - (recGeo.Bounds.Height / 2) - nChk);
                            }
                            else if (AngleData == 90 || AngleData == 270)
                            {
                                mTranslate.Y = (AreaData.Y - recGeo.Bounds.Y) + ((AreaData.Width / 2) - (recGeo.Bounds.Height / 2) - nChk);
                            }
                            break;
                        case VAlign.Bottom:
                            if (AngleData == 0 || AngleData == 180)
                            {
                                // Uses the FormattedText line-box height, not the ink bounds. The
                                // shift is the area height minus that height. Example: area height
                                // 46 and FT.Height 16 give Y = 30.
                                mTranslate.Y = (AreaData.Bottom - AreaData.Y) - FT.Height;
                            }
                            else if (AngleData == 90)
                            {
                                mTranslate.Y = (AreaData.Right - AreaData.X) - FT.Height;
                            }
                            else if (AngleData == 270)
                            {
                                // Gives the same value as the 90 degree case, Width minus
                                // FT.Height, written in a different order.
                                mTranslate.Y = (AreaData.Right - FT.Height - AreaData.X);
                            }
                            break;
                    }

                    switch (dtext.HorizontalAlign)
                    {
                        case HAlign.Left:
                            if (AngleData == 0 || AngleData == 180)
                            {
                                // Moves the ink's left edge to the area's left edge. Negative
                                // shifts clamp to 0, so the text is never pushed left.
                                mTranslate.X = AreaData.X - recGeo.Bounds.X;
                            }
                            else if (AngleData == 90 || AngleData == 270)
                            {
                                mTranslate.X = AreaData.X - recGeo.Bounds.X;
                            }
                            if (mTranslate.X < 0)
                                mTranslate.X = 0;
                            break;
                        case HAlign.Center:
                            if (AngleData == 0 || AngleData == 180)
                            {
                                // CoreVectorDrawing set TextAlignment.Center and no MaxTextWidth,
                                // so the lines are laid out around the build origin's x. Shifting
                                // by half the area width moves that centre line to the middle of
                                // the area.
                                mTranslate.X = (AreaData.Width / 2);
                            }
                            else if (AngleData == 90 || AngleData == 270)
                            {
                                mTranslate.X = (AreaData.Height / 2);
                            }
                            break;
                        case HAlign.Right:
                            if (AngleData == 0 || AngleData == 180)
                            {
                                // Lines up the ink's right edge with the area's right edge.
                                // Example: area X 13 and Width 94 give a right edge of 107; ink at
                                // X 15 with Width 40 ends at 55, so X = 52.
                                mTranslate.X = (AreaData.Width + AreaData.X) - (recGeo.Bounds.Width + recGeo.Bounds.X);
                            }
                            else if (AngleData == 90 || AngleData == 270)
                            {
                                mTranslate.X = AreaData.Height - recGeo.Bounds.Width;
                            }
                            break;
                    }
                    // Added to the group already attached to both geometries, so both pick up the
                    // shift without reassignment.
                    mTransform.Children.Add(mTranslate);

                    // The background rectangle is drawn first so that the glyphs land on top of
                    // it. Both brushes are fresh per call and unfrozen.
                    drawingContext.DrawGeometry(new SolidColorBrush(dtext.BackColor.ToMediaColor()), null, recGeo);
                    drawingContext.DrawGeometry(new SolidColorBrush(dtext.ForeColor.ToMediaColor()), null, MainData);
                    break;
                case FontTypes.Bitmap:
                    // RenderTargetBitmap needs positive pixel sizes, so a collapsed area draws
                    // nothing while still reaching the clip pop below.
                    if (AreaData.Width == 0 || AreaData.Height == 0)
                        break;
                    // A null sub-item, meaning no match for this display in bitmapinfo, skips
                    // bitmap drawing entirely; the method still returns the empty group.
                    var bitmapInfo = FontFunc.GetBitmapFontSubItem(bitmapinfo, bfont);

                    if (bitmapInfo != null)
                    {
                        if (isTextObject)
                        {
                            // For text objects, holding Left Alt while drawing calls
                            // FontFunc.DeFaultFontFileName on the font settings, but only for
                            // fonts that are neither fixed-dot nor high-quality. The check reads
                            // live keyboard state during rendering.
                            if (Keyboard.GetKeyStates(Key.LeftAlt) == KeyStates.Down)
                            {
                                if (!bfont.UseFixDotFont && !bfont.HighQualityFont)
                                    FontFunc.DeFaultFontFileName(bitmapinfo, bfont);
                            }
                        }

                        // The blank bitmap only supplies a pixel size and format for
                        // CoreBitmapDrawing. Its sizes are truncated, so an area 100.7 wide gives
                        // a 100 pixel target.
                        RenderTargetBitmap mFinalData = new RenderTargetBitmap((int)AreaData.Width, (int)AreaData.Height, 96, 96, PixelFormats.Pbgra32);

                        string fileName = "";
                        // Resource text takes its font file from the bitmap language table at the
                        // default index. Every other data type takes the file configured on the
                        // display itself.
                        if (DrawText.Data.Bitmap.DataType == CharDataType.ResourseID)
                        {
                            // This range check is the only place fileName is set for ResourseID. A
                            // non-empty fileName therefore proves the same index is valid when it
                            // is read again below without a check.
                            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count > Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex)
                            {
                                var BitmapLang = Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs[Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex];
                                fileName = FontFunc.GetResourceFontFilePath(bitmapinfo, BitmapLang.FontName, BitmapLang.Lang);
                            }
                        }
                        else if (DrawText.Data.Bitmap.DataType == CharDataType.StaticData ||
                                 DrawText.Data.Bitmap.DataType == CharDataType.AddressData ||
                                 DrawText.Data.Bitmap.DataType == CharDataType.ASCII || DrawText.Data.Bitmap.DataType == CharDataType.Number)
                        {
                            fileName = FontFunc.GetFontFilePath(bitmapinfo, bfont);
                        }

                        if (!fileName.IsNullOrEmpty())
                        {
                            if (iasm.File.FileExist(fileName, true))
                            {
                                if (DrawText.Data.Bitmap.DataType == CharDataType.StaticData ||
                                 DrawText.Data.Bitmap.DataType == CharDataType.AddressData ||
                                 DrawText.Data.Bitmap.DataType == CharDataType.ASCII || DrawText.Data.Bitmap.DataType == CharDataType.Number)
                                {
                                    // Font bytes come from the per-path cache, so only the first
                                    // draw with a given file reads the disk.
                                    var fontData = LoadBitmapFont(fileName, bfont, bitmapInfo);
                                    drawingContext.DrawImage(CoreBitmapDrawing(bfont, fontData, mDraw, AreaData, mFinalData, bitmapInfo), AreaData);

                                }
                                else if (DrawText.Data.Bitmap.DataType == CharDataType.ResourseID)
                                {
                                    var BitmapLang1 = Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs[Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex];
                                    string FIlePath = FontFunc.GetResourceFontFilePath(bitmapinfo, BitmapLang1.FontName, BitmapLang1.Lang);
                                    // The sub-item is found by comparing trimmed, lower-cased file
                                    // names, and findInfo replaces bitmapInfo. Glyph size and
                                    // language code therefore come from the resource font rather
                                    // than the display's own sub-item. With no match, nothing is
                                    // drawn.
                                    var findInfo = bitmapinfo.Infos.Find(data => data.FontFileName.ToTrimLower() == iasm.File.GetFileName(FIlePath).ToTrimLower());

                                    if (findInfo != null)
                                    {
                                        var fontData = LoadBitmapFont(fileName, bfont, findInfo);
                                        drawingContext.DrawImage(CoreBitmapDrawing(bfont, fontData, mDraw, AreaData, mFinalData, findInfo), AreaData);
                                    }
                                }
                            }
                        }
                    }

                    //::비트폰트 그리기
                    break;
            }
            // Matches the optional PushClip above. Together with the two early pops, every return
            // leaves the context's stack as it was found.
            if (isTextMasking)
                drawingContext.Pop();
            return mGeometryGroup;
        }
        #endregion
        #region "표 그리기"
        /// <summary>
        /// Draws one table cell's text clipped to RealRect. Unlike DrawText, the clip is always
        /// pushed, the background fills the whole cell rather than the ink bounds, and alignment is
        /// measured from RealRect.Location. Every return path pops the clip.
        /// </summary>
        public static void DrawTextTable(
            ProjectData Pdata, string Text, DrawingContext drawingContext, Rect RealRect, CharDisplay CharInfo, object TAG = null)
        {
            drawingContext.PushClip(new System.Windows.Media.RectangleGeometry(RealRect));

            if (CharInfo.FontType == FontTypes.Vector)
            {
                VectorFontDisplay VDisplay = CharInfo.VectorFont;
                if (TAG != null)
                {
                    // TAG affects fonts only when it is exactly a TextInputType; other values are
                    // ignored here instead of throwing as in DrawText. ascii keeps the display's
                    // current font.
                    if (TAG.GetType() == typeof(TextInputType))
                    {
                        var temp = (TextInputType)TAG;
                        switch (temp)
                        {
                            case TextInputType.ascii:
                                break;
                            case TextInputType.unicode:
                                if (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count != 0)
                                {
                                    // Same selection as DrawText: the input-language font is
                                    // written into VDisplay.FontName, and an out-of-range IMEIndex
                                    // is clamped to the last entry and saved back.
                                    if (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count > VDisplay.IMEIndex)
                                    {
                                        var mLang = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[VDisplay.IMEIndex];
                                        VDisplay.FontName = mLang.FontName;
                                    }
                                    else
                                    {
                                        VDisplay.IMEIndex = (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count - 1);
                                        var mLang = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[VDisplay.IMEIndex];
                                        VDisplay.FontName = mLang.FontName;
                                    }
                                }
                                break;
                        }
                    }
                }
                // The formatted text comes from TableFunc.CreateTableText rather than
                // CoreVectorDrawing. Its Width and Height drive the centre and right offsets
                // below.
                var ft = TableFunc.CreateTableText(Text, VDisplay);
                var st = ft.BuildGeometry(RealRect.Location);

                // Freezing makes the geometry read-only, so it can be shared without change
                // tracking. CanFreeze guards against ones that cannot be frozen.
                if (st.CanFreeze)
                    st.Freeze();
                var textGeo = st.GetFlattenedPathGeometry();
                // The background box is the full cell, so each cell is filled edge to edge
                // whatever the text length.
                var rectGeo = new RectangleGeometry(RealRect);
                System.Windows.Media.TransformGroup mTransform = new System.Windows.Media.TransformGroup();

                System.Windows.Media.ScaleTransform stransform = new System.Windows.Media.ScaleTransform();
                stransform.ScaleX = (Single)VDisplay.FontHStretch / 100f;
                stransform.CenterX = RealRect.X;
                stransform.CenterY = RealRect.Y;
                mTransform.Children.Add(stransform);

                TranslateTransform mTranslate = new TranslateTransform();
                // Shifts are relative to RealRect's top-left, where the geometry was built. Margin
                // entries are read as [left, top, right, bottom] and need four items when the list
                // is not empty.
                switch (VDisplay.VertialAlign)
                {
                    case VAlign.Top:
                        double PosY = 0;
                        if (VDisplay.Margin.Count != 0)
                            mTranslate.Y = PosY + VDisplay.Margin[1];
                        else
                            mTranslate.Y = PosY;
                        break;
                    case VAlign.Middle:
                        // Example: a 40-high cell with text height 16 gives Y = 12. With top
                        // margin 2 and bottom margin 6 the smaller top side wins, so Y = 12 -
                        // (2+6)/2 = 8. Equal margins leave 12.
                        double Y = (RealRect.Height / 2) - (ft.Height / 2);
                        if (VDisplay.Margin.Count != 0)
                        {
                            if (VDisplay.Margin[1] < VDisplay.Margin[3])
                            {
                                mTranslate.Y = Y - ((VDisplay.Margin[1] + VDisplay.Margin[3]) / 2);
                            }
                            else if (VDisplay.Margin[1] > VDisplay.Margin[3])
                            {
                                mTranslate.Y = Y + ((VDisplay.Margin[1] + VDisplay.Margin[3]) / 2);
                            }
                            else
                            {
                                mTranslate.Y = Y;
                            }
                        }
                        else
                        {
                            mTranslate.Y = Y;
                        }
                        break;
                    case VAlign.Bottom:
                        // Moves the ink's bottom edge to the cell's bottom, then lifts it by the
                        // bottom margin.
                        double PosY0 = (RealRect.Bottom - st.Bounds.Bottom);
                        if (VDisplay.Margin.Count != 0)
                            mTranslate.Y = PosY0 - VDisplay.Margin[3];
                        else
                            mTranslate.Y = PosY0;
                        break;
                }

                switch (VDisplay.HorizontalAlign)
                {
                    case HAlign.Left:
                        double PosX = 0;
                        if (VDisplay.Margin.Count != 0)
                            mTranslate.X = PosX + VDisplay.Margin[0];
                        else
                            mTranslate.X = PosX;
                        break;
                    case HAlign.Center:
                        // Uses the stretched width. Example: a 100-wide cell, text width 40 and
                        // FontHStretch 80 give 32 units of text, so x = 50 - 16 = 34; the same
                        // margin rule as Middle then moves it.
                        double x = (RealRect.Width / 2) - ((ft.Width * stransform.ScaleX) / 2);
                        if (VDisplay.Margin.Count != 0)
                        {
                            if (VDisplay.Margin[0] < VDisplay.Margin[2])
                            {
                                mTranslate.X = x - ((VDisplay.Margin[0] + VDisplay.Margin[2]) / 2);
                            }
                            else if (VDisplay.Margin[0] > VDisplay.Margin[2])
                            {
                                mTranslate.X = x + ((VDisplay.Margin[0] + VDisplay.Margin[2]) / 2);
                            }
                            else
                            {
                                mTranslate.X = x;
                            }
                        }
                        else
                        {
                            mTranslate.X = x;
                        }
                        break;
                    case HAlign.Right:
                        // Right alignment also uses the stretched text width, then pulls the text
                        // in by the right margin.
                        double PosX0 = RealRect.Width - (ft.Width * stransform.ScaleX);
                        if (VDisplay.Margin.Count != 0)
                            mTranslate.X = PosX0 - VDisplay.Margin[2];
                        else
                            mTranslate.X = PosX0;
                        break;
                }
                // The translate goes after the scale, so the margin and alignment offsets are not
                // stretched. Only the text path gets this transform; the cell rectangle stays in
                // place.
                mTransform.Children.Add(mTranslate);
                textGeo.Transform = mTransform;
                if (drawingContext != null)
                {
                    // Brushes are frozen before use, as the geometry was above. The cell
                    // background is drawn before the text so the glyphs stay visible.
                    var geo = new System.Windows.Media.SolidColorBrush(VDisplay.BackColor.ToMediaColor());
                    if (geo.CanFreeze) geo.Freeze();
                    drawingContext.DrawGeometry(geo, null, rectGeo);
                    var geo0 = new System.Windows.Media.SolidColorBrush(VDisplay.ForeColor.ToMediaColor());
                    if (geo0.CanFreeze) geo0.Freeze();
                    if (textGeo.CanFreeze) textGeo.Freeze();
                    drawingContext.DrawGeometry(geo0, null, textGeo);
                }
            }
            else if (CharInfo.FontType == FontTypes.Bitmap)
            {
                // Pops the clip pushed at the top before the early return.
                BitmapFontDisplay bfont = CharInfo.BitmapFont;
                if (bfont == null)
                {
                    drawingContext.Pop();
                    return;
                }

                // The bitmap font table here is the global PROJECTDEFINE.BitmapFontInfo, whereas
                // DrawText takes it as a parameter.
                var bitmapInfo = FontFunc.GetBitmapFontSubItem(PROJECTDEFINE.BitmapFontInfo, bfont);

                if (bitmapInfo != null)
                {
                    // RenderTargetBitmap needs finite sizes. NaN or infinite sizes return early,
                    // and pop the clip pushed at the start before they do.
                    if (RealRect.Width.isNaNOrInfinity()) { drawingContext.Pop(); return; }
                    if (RealRect.Height.isNaNOrInfinity()) { drawingContext.Pop(); return; }
                    // The target's pixel sizes are truncated from RealRect, and the image is then
                    // drawn back into RealRect.
                    RenderTargetBitmap mFinalData = new RenderTargetBitmap((int)RealRect.Width, (int)RealRect.Height, 96, 96, PixelFormats.Pbgra32);

                    // The table path always uses the display's own font file; there is no
                    // resource-language lookup as in DrawText.
                    string fileName = FontFunc.GetFontFilePath(PROJECTDEFINE.BitmapFontInfo, bfont);

                    if (!fileName.IsNullOrEmpty())
                    {
                        if (iasm.File.FileExist(fileName, true))
                        {
                            var fontData = LoadBitmapFont(fileName, bfont, bitmapInfo);
                            drawingContext.DrawImage(
                                CoreBitmapDrawing(bfont, fontData, Text, RealRect, mFinalData, bitmapInfo), RealRect);
                        }
                    }
                }
            }

            // Balances the PushClip at the top for the normal path.
            drawingContext.Pop();
        }
        #endregion
        #region "글자 출력부분 관련해서 정의합니다.."
        /// <summary>
        /// Builds the FormattedText used by every vector measurement and drawing. An empty language
        /// falls back to "ko-kr", an empty font name to "tahoma", and a zero size to 10. Characters
        /// the font lacks become spaces so they take up room without drawing missing-glyph boxes.
        /// The text brush is plain white because callers draw the built geometry with their own
        /// brushes.
        /// </summary>
        public static System.Windows.Media.FormattedText CoreVectorDrawing(VectorFontDisplay DrawText, string FontName, string Text)
        {
            string lang = iasm.Language;
            if (lang.IsNullOrEmpty()) lang = "ko-kr";
            if (FontName.IsNullOrEmpty()) FontName = "tahoma";
            if (Text.IsNullOrEmpty()) Text = "";
            double size = DrawText.FontSizes;
            if (size == 0)
                size = 10;

            //폰트에 없는 글자는 공백으로 대체
            int k = 0;
            bool mOK = true;
            char[] chars = Text.ToArray();
            // DoesGlyphExist returns one entry per UTF-16 unit of Text, so k walks chars in step
            // with it. 0xFFFF marks a unit the font has no glyph for.
            foreach (var x in DoesGlyphExist(Text, FontName))
            {
                if (x == 0xFFFF)
                {
                    // CR and LF have no glyph but still break lines, so they are kept. Every other
                    // missing character becomes a space.
                    if (chars[k] != '\n' && chars[k] != '\r')
                    {
                        chars[k] = ' ';
                        mOK = false;
                    }
                }
                k++;
            }
            // The string is rebuilt only when at least one character was replaced.
            if (!mOK)
            {
                Text = new string(chars);
            }

            // A pixels-per-dip value of 1 fixes the layout scale, so sizes come out the same on
            // any display DPI.
            FormattedText FT = new FormattedText(Text,
            System.Globalization.CultureInfo.GetCultureInfo(lang),
            System.Windows.FlowDirection.LeftToRight,
            new System.Windows.Media.Typeface(FontName),
            size,
            System.Windows.Media.Brushes.White, 1);

            // Alignment takes effect with respect to the build origin, because no MaxTextWidth is
            // set. DrawText's centre shift depends on this.
            switch (DrawText.HorizontalAlign)
            {
                case HAlign.Left:
                    FT.TextAlignment = TextAlignment.Left;
                    break;
                case HAlign.Center:
                    FT.TextAlignment = TextAlignment.Center;
                    break;
                case HAlign.Right:
                    FT.TextAlignment = TextAlignment.Right;
                    break;
            }
            // No trimming, so text that is too long is never cut off with ellipses; clipping is
            // left to the callers' clip.
            FT.Trimming = TextTrimming.None;

            if (DrawText.FontBold)
                FT.SetFontWeight(FontWeights.Bold);
            if (DrawText.FontItalic)
                FT.SetFontStyle(FontStyles.Italic);

            TextDecorationCollection mDeco = new TextDecorationCollection();

            // Each decoration gets a 1-unit pen in the foreground colour. The decorations are
            // applied to the whole text span.
            if (DrawText.StrikeThought)
            {
                TextDecoration deco = new TextDecoration(TextDecorationLocation.Strikethrough, new System.Windows.Media.Pen(new SolidColorBrush(DrawText.ForeColor.ToMediaColor()), 1.0), 0, TextDecorationUnit.FontRecommended, TextDecorationUnit.FontRecommended);
                mDeco.Add(deco);

            }
            if (DrawText.UnderLine)
            {
                TextDecoration deco = new TextDecoration(TextDecorationLocation.Underline, new System.Windows.Media.Pen(new SolidColorBrush(DrawText.ForeColor.ToMediaColor()), 1.0), 0, TextDecorationUnit.FontRecommended, TextDecorationUnit.FontRecommended);
                mDeco.Add(deco);
            }

            if (mDeco.Count != 0)
                FT.SetTextDecorations(mDeco);

            return FT;
        }

        /// <summary>
        /// Builds the bitmap-font image. It first measures the lines, then sizes a temporary BGRA
        /// buffer pTemp that fits the whole text block. Each glyph's bits are written into pTemp
        /// through a language-specific path. Finally FontFunc.CopyTextArrayToDrawArray places the
        /// block into the target-sized buffer using the fit code, alignment offsets and margins. It
        /// returns null when the display, the font data or the text is missing.
        /// </summary>
        public static BitmapSource CoreBitmapDrawing
            (BitmapFontDisplay BitmapFontInfo, mBitmapFontData Drawinginfo, string Text, Rect RealRect, RenderTargetBitmap Target, BitmapFontSubItem bitmapInfo)
        {
            if (BitmapFontInfo == null) return null;
            if (Drawinginfo == null) return null;
            if (Text.IsNullOrEmpty()) return null;

            // Margins are read as [left, top, right, bottom] and default to zero. They are not
            // used until the final copy into the target.
            Thickness Margin;
            if (BitmapFontInfo.Margin.Count > 0)
            {
                Margin = new Thickness(
                    BitmapFontInfo.Margin[0],
                    BitmapFontInfo.Margin[1],
                    BitmapFontInfo.Margin[2],
                    BitmapFontInfo.Margin[3]);
            }
            else
            {
                Margin = new Thickness(0, 0, 0, 0);
            }

            var mFontSizeWidth = bitmapInfo.FontSizeWidth;    //폰트 사이즈
            var mFontSizeHeight = bitmapInfo.FontSizeHeight;  //폰트 사이즈
            // Magnification factors are truncated to whole numbers. Example: an 8x16 font with
            // SizeX 2 and SizeY 1 gives a 16x16 cell in mWidth and mHeight.
            var mSizeX = (int)BitmapFontInfo.SizeX;                //확대 비율
            var mSizeY = (int)BitmapFontInfo.SizeY;                //확대 비율
            var mOffset = 0;
            var mWidth = mFontSizeWidth * mSizeX; //폰트 라인별 사이즈
            var mHeight = mFontSizeHeight * mSizeY; //폰트 라인별 사이즈
            var mBitmapStartX = 0;                   //라인별 최대 글자수
            //라인별로 한줄이상 줄바꿈시 라인 길이를 체크 
            int mLine = 1;
            foreach (var x in Text)
            {
                if (x == '\r') mLine++;
            }

            // One byte per line holds its character count. The counters are bytes too, so a line
            // longer than 255 characters wraps around.
            var LineInfo = new byte[mLine]; //라인별 글자수 저장

            int mLineIndex = 0;
            byte mData1 = 0;
            // Fills LineInfo and keeps the longest line in mBitmapStartX. '\n' is not counted.
            // Example: "AB\r\nCDE" gives LineInfo [2,3] and mBitmapStartX 3. Text ending in "\r\n"
            // leaves a last entry of 0.
            for (int k = 0; k < Text.Length; k++)
            {

                if (Text[k] == '\r')
                {
                    if (mData1 > mBitmapStartX)
                        mBitmapStartX = mData1;//최고 라인길이 구해서 라인 센터 정렬에 사용
                    LineInfo[mLineIndex++] = mData1;
                    mData1 = 0x00;
                }
                else if (Text[k] == '\n') continue;
                else
                {
                    mData1++;//글자수 카운팅
                    // The last line has no closing CR, so its count is stored when the final
                    // character is reached.
                    if (k + 1 == Text.Length)
                        LineInfo[mLineIndex] = mData1;
                }
            }
            if (mData1 > mBitmapStartX)
                mBitmapStartX = mData1;//최고 라인길이 구해서 라인 센터 정렬에 사용

            var FinalTargetWidth = mWidth * mBitmapStartX;
            var FinalTargetHeight = mHeight * mLine + mLine;


            int mTargetWidth = (int)Target.Width;                        //타겟의 가로 사이즈
            int mTargetHeight = (int)Target.Height;                      //타겟의 세로 사이즈
            // Strides in bytes are (pixels * bitsPerPixel + 7) / 8. With Pbgra32's 32 bits, a
            // 100-pixel target gives 400 bytes and a 48-pixel block gives 192.
            int TextSizeX = (mTargetWidth * Target.Format.BitsPerPixel + 7) / 8;     //타겟의 가로 바이트 사이즈
            int TextSizeY = (FinalTargetWidth * Target.Format.BitsPerPixel + 7) / 8; //텍스트의 가로 바이트 사이즈 계산

            // pWriteData starts as a copy of Target's pixels. pTemp starts zeroed, so any pixel
            // left unwritten stays transparent.
            byte[] pWriteData = new byte[TextSizeX * mTargetHeight];        //타겟 화면 정보
            byte[] pTemp = new byte[TextSizeY * FinalTargetHeight];         //텍스트 템프 정보
            Target.CopyPixels(pWriteData, TextSizeX, 0);                            //Source화면 정보 카피


            // Example: a 100x40 target with a 48x34 block fits both ways, so the code is 0.
            int mCenterVOffsetCheck = 0;
            //0: 텍스트가 가로 세로 모두 타겟 안에 들어감, 1: 가로 세로 모두 넘어감, 2: 세로만 넘어감, 3: 가로만 넘어감
            if (mTargetWidth >= FinalTargetWidth && mTargetHeight >= FinalTargetHeight) mCenterVOffsetCheck = 0;
            else if (mTargetWidth < FinalTargetWidth && mTargetHeight < FinalTargetHeight) mCenterVOffsetCheck = 1;
            else if (mTargetWidth >= FinalTargetWidth && mTargetHeight < FinalTargetHeight) mCenterVOffsetCheck = 2;
            else if (mTargetWidth < FinalTargetWidth && mTargetHeight >= FinalTargetHeight) mCenterVOffsetCheck = 3;


            // The text becomes the byte sequence that the glyph loops read. Single-byte languages
            // use one byte per character; the other path reads one- or two-byte units.
            var Char = FontFunc.BitmapFonttoBytes(bitmapInfo.LangCode, Text);
            #region

            // Vertical_Gulf is a byte offset: a row difference multiplied by a stride. It is
            // rounded up to a multiple of 4 so it never splits a pixel. The subtraction follows
            // the fit code, so it is never negative. Example: a 40-row target and a 34-row block
            // give (6/2)*400 = 1200 for Middle, and 6*400 = 2400 for Bottom.
            int Vertical_Gulf = 0;
            switch (BitmapFontInfo.VerticalAlign)
            {
                case VAlign.Top:

                    break;
                case VAlign.Middle:
                    if (mCenterVOffsetCheck == 0 || mCenterVOffsetCheck == 3)
                    {
                        // The row difference is halved before it is multiplied, using integer
                        // division. Example: a 5-row gap gives 2 rows of offset, not 2.5.
                        Vertical_Gulf = (mTargetHeight - FinalTargetHeight) / 2 * TextSizeX;
                        while (Vertical_Gulf % 4 != 0)
                        {
                            Vertical_Gulf++;
                        }
                    }
                    else
                    {
                        Vertical_Gulf = (FinalTargetHeight - mTargetHeight) / 2 * TextSizeY;
                        while (Vertical_Gulf % 4 != 0)
                        {
                            Vertical_Gulf++;
                        }
                    }
                    break;
                case VAlign.Bottom:
                    if (mCenterVOffsetCheck == 0 || mCenterVOffsetCheck == 3)
                    {
                        Vertical_Gulf = (mTargetHeight - FinalTargetHeight) * TextSizeX;
                        while (Vertical_Gulf % 4 != 0)
                        {
                            Vertical_Gulf++;
                        }
                    }
                    else
                    {
                        Vertical_Gulf = (FinalTargetHeight - mTargetHeight) * TextSizeY;
                        while (Vertical_Gulf % 4 != 0)
                        {
                            Vertical_Gulf++;
                        }
                    }
                    break; ;
            }
            #endregion
            #region
            // Horizonal_Gulf is the stride difference in bytes, halved for Center, and rounded up
            // to a whole 4-byte pixel. Example: strides 400 and 192 give 104 for Center and 208
            // for Right. Fit codes 1 and 3 use the reverse difference, because the block is the
            // wider one.
            int Horizonal_Gulf = 0;
            switch (BitmapFontInfo.HorisontalAlign)
            {
                case HAlign.Left:

                    break;
                case HAlign.Center:
                    if (mCenterVOffsetCheck == 0 || mCenterVOffsetCheck == 2)
                    {
                        Horizonal_Gulf = (TextSizeX - TextSizeY) / 2;
                        while (Horizonal_Gulf % 4 != 0)
                        {
                            Horizonal_Gulf++;
                        }
                    }
                    else
                    {
                        Horizonal_Gulf = (TextSizeY - TextSizeX) / 2;
                        while (Horizonal_Gulf % 4 != 0)
                        {
                            Horizonal_Gulf++;
                        }
                    }
                    break;
                case HAlign.Right:
                    if (mCenterVOffsetCheck == 0 || mCenterVOffsetCheck == 2)
                    {
                        Horizonal_Gulf = (TextSizeX - TextSizeY);
                        while (Horizonal_Gulf % 4 != 0)
                        {
                            Horizonal_Gulf++;
                        }
                    }
                    else
                    {
                        Horizonal_Gulf = (TextSizeY - TextSizeX);
                        while (Horizonal_Gulf % 4 != 0)
                        {
                            Horizonal_Gulf++;
                        }
                    }
                    break;
            }
            #endregion
            // Single-byte languages use one byte per glyph and take one of three font formats. All
            // other language codes go through the double-byte path below. The non-short-circuit |
            // gives the same result as || here.
            mLineIndex = 0;
            if (bitmapInfo.LangCode == LangCode.En  //자막 언어가 한바이트 언어일 경우
                | bitmapInfo.LangCode == LangCode.Ru
                | bitmapInfo.LangCode == LangCode.Th
                | bitmapInfo.LangCode == LangCode.Vi)
            {
                #region "자막 언어가 한바이트 언어일 경우"
                // mTextXCount is the 1-based position in the current line. mTextYCount is the
                // pixel row where the line starts. mCenterSetting stays true while this line's
                // alignment padding is still pending. mLineSize is extra whole cells to add after
                // the current glyph, and moffset is an extra half cell.
                int mTextXCount = 0;
                int mTextYCount = 0;
                int mLineCount = 0;
                bool mCenterSetting = true;
                int mLineSize = 0;//라인별 센터 정렬할때 사용하기 위해..
                int moffset = 0;

                for (int k = 0; k < Char.Count; k++)
                {
                    byte mData = Char[k];
                    int BYTEPOSX = 0;
                    byte mCharLow = 0;
                    // LF bytes are skipped before counting, so only CR starts a new line and LF
                    // takes up no cell.
                    if (mData == 0x0A) continue;
                    mTextXCount++;

                    if (BitmapFontInfo.HighQualityFont)
                    {

                        // A new line moves down one unscaled glyph height and re-arms the
                        // alignment. mOffset is not reset, because the previous line's padding has
                        // already carried it one full block row forward.
                        if (mData == 0x0D)//CR(0x0D)-> 회차
                        {
                            mLineCount++;//몇번째 라인인지 체크
                            mTextYCount += mFontSizeHeight;
                            mTextXCount = 0;

                            mLineIndex++;//라인 출력 위치저장
                            mCenterSetting = true;//라인마다 다이나믹 처리


                        }
                        else
                        {

                            #region TextSetting

                            if (mCenterSetting)
                            {
                                switch (BitmapFontInfo.HorisontalAlign)
                                {
                                    case HAlign.Left:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {
                                            if (mTextXCount == LineInfo[mLineIndex])
                                            {
                                                mLineSize = mBitmapStartX - LineInfo[mLineIndex];
                                                mCenterSetting = false;
                                            }
                                        }
                                        break;
                                    case HAlign.Center:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {
                                            if ((mBitmapStartX - LineInfo[mLineIndex]) % 2 == 0)
                                            {
                                                var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                                if (mTextXCount == 1)
                                                    mOffset += (mFontSizeWidth * 4) * temp;

                                                if (mTextXCount == LineInfo[mLineIndex])
                                                    mLineSize = temp;


                                            }
                                            else
                                            {
                                                var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                                if (mTextXCount == 1)
                                                    mOffset += ((mFontSizeWidth * 4) * temp) + (mFontSizeWidth / 2 * 4);

                                                if (mTextXCount == LineInfo[mLineIndex])
                                                {
                                                    mLineSize = temp;
                                                    moffset = mFontSizeWidth / 2 * 4;
                                                }

                                            }
                                        }
                                        break;
                                    case HAlign.Right:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {

                                            mOffset += (mFontSizeWidth * 4) * (mBitmapStartX - LineInfo[mLineIndex]);
                                        }
                                        mCenterSetting = false;
                                        break;
                                }
                            }


                            // This font holds glyphs only for '0' to '9' (indexes 0–9), 'A' to 'F'
                            // (10–15) and '.' (15); every other byte uses index 16. Example: 'C'
                            // becomes 12.
                            if (mData >= '0' && mData <= '9')
                            { mData -= 0x30; }
                            else if (mData >= 'A' && mData <= 'F')
                            { mData = (byte)(mData - 0x41 + 10); }
                            else if (mData == '.')
                            { mData = (byte)(15); }
                            else
                            { mData = (byte)(16); }//공백

                            #endregion
                            // Each glyph starts at index*16*SizeX*SizeY bytes. Each row reads one
                            // byte per 8 pixels of width, most significant bit first. Positions
                            // here are byte offsets, so each pixel column takes 4 bytes.
                            for (int k1 = 0; k1 < mFontSizeHeight; k1++)
                            {
                                int BYTEPOSY = ((k1 + mTextYCount) * TextSizeY); //타겟 이미지에서의 Y 위치 구하기

                                for (int k2 = 0; k2 < mFontSizeWidth; k2 += 8)
                                {
                                    // BYTEPOSX is incremented after each read, so the first
                                    // byte read is at base. Reading past the end of the
                                    // font data stops the row rather than throwing.
                                    if (Drawinginfo.BitmapByte.Count() > (((mData * 16 * mSizeX * mSizeY))) + BYTEPOSX)
                                        mCharLow = Drawinginfo.BitmapByte[(mData * 16 * mSizeX * mSizeY) + BYTEPOSX++];
                                    else
                                        break;

                                    for (int k3 = 0; k3 < 8; k3 += 1)
                                    {
                                        if ((mCharLow & 0x80) == 0x80)
                                        {
                                            // A fully transparent colour writes nothing, so those
                                            // pixels keep pTemp's zero. The bit is still shifted
                                            // to stay in step.
                                            if (BitmapFontInfo.ForeColor.A == 0.0f)
                                            {
                                                mCharLow <<= 1;
                                                continue;
                                            }

                                            if (pTemp.Length >= (BYTEPOSY + 3) + (k3 * 4) + (k2 * 4) + mOffset)
                                            {
                                                // Bytes go in B, G, R, A order, the memory layout of
                                                // the Pbgra32 target format.
                                                pTemp[BYTEPOSY + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.ForeColor.B;
                                                pTemp[BYTEPOSY + 1 + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.ForeColor.G;
                                                pTemp[BYTEPOSY + 2 + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.ForeColor.R;
                                                pTemp[BYTEPOSY + 3 + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.ForeColor.A;

                                            }
                                        }
                                        else
                                        {
                                            if (BitmapFontInfo.BackColor.A == 0.0f)
                                            {
                                                mCharLow <<= 1;
                                                continue;
                                            }
                                            if (pTemp.Length >= (BYTEPOSY + 3) + (k3 * 4) + (k2 * 4) + mOffset)
                                            {

                                                pTemp[BYTEPOSY + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.BackColor.B;
                                                pTemp[BYTEPOSY + 1 + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.BackColor.G;
                                                pTemp[BYTEPOSY + 2 + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.BackColor.R;
                                                pTemp[BYTEPOSY + 3 + (k3 * 4) + (k2 * 4) + mOffset] = BitmapFontInfo.BackColor.A;
                                            }

                                        }
                                        mCharLow <<= 1;
                                    }
                                }
                            }
                            // Moves to the next cell, then adds any padding set for this glyph.
                            // The padding is cleared so it applies once.
                            mOffset += (mFontSizeWidth * 4);
                            mOffset += ((mFontSizeWidth * 4) * mLineSize);
                            mOffset += moffset;
                            mLineSize = 0;
                            moffset = 0;
                        }

                    }
                    else if (BitmapFontInfo.UseFixDotFont)
                    {
                        // The fixed-dot format uses 8 rows of 6 pixels for every glyph, whatever
                        // the sub-item's size fields say. Line breaks and padding follow the same
                        // rules as the other paths.
                        if (mData == 0x0D)//CR(0x0D)-> 회차
                        {
                            mLineCount++;//몇번째 라인인지 체크
                            mTextYCount += mFontSizeHeight;
                            mTextXCount = 0;

                            mLineIndex++;//라인 출력 위치저장
                            mCenterSetting = true;//라인마다 다이나믹 처리



                        }
                        else
                        {

                            #region TextSetting

                            if (mCenterSetting)
                            {
                                switch (BitmapFontInfo.HorisontalAlign)
                                {
                                    case HAlign.Left:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {
                                            if (mTextXCount == LineInfo[mLineIndex])
                                            {
                                                mLineSize = mBitmapStartX - LineInfo[mLineIndex];
                                                mCenterSetting = false;
                                            }
                                        }
                                        break;
                                    case HAlign.Center:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {
                                            if ((mBitmapStartX - LineInfo[mLineIndex]) % 2 == 0)
                                            {
                                                var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                                if (mTextXCount == 1)
                                                    mOffset += 6 * temp;

                                                if (mTextXCount == LineInfo[mLineIndex])
                                                    mLineSize = temp;


                                            }
                                            else
                                            {
                                                var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                                if (mTextXCount == 1)
                                                    mOffset += (6 * temp) + (mFontSizeWidth / 2 * mSizeX);

                                                if (mTextXCount == LineInfo[mLineIndex])
                                                {
                                                    mLineSize = temp;
                                                    moffset = mFontSizeWidth / 2 * mSizeX;
                                                }

                                            }
                                        }
                                        break;
                                    case HAlign.Right:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {

                                            mOffset += (6 * (mBitmapStartX - LineInfo[mLineIndex]));
                                        }
                                        mCenterSetting = false;
                                        break;
                                }
                            }

                            // Glyphs are stored from the space character on, so subtracting 0x20
                            // gives the glyph index; each glyph takes 8 bytes. Example: 'A' (0x41)
                            // gives index 33 at byte offset 264.
                            mData -= 0x20;

                            #endregion
                            for (int k3 = 0; k3 < 8; k3 += 1)
                            {
                                if (Drawinginfo.BitmapByte.Count() > (((mData * 8))) + BYTEPOSX)
                                    mCharLow = Drawinginfo.BitmapByte[(mData * 8) + BYTEPOSX++];
                                else
                                    break;

                                int BYTEPOSY = ((k3 + mTextYCount) * TextSizeY);//타겟 이미지에서의 Y 위치 구하기

                                for (int k2 = 0; k2 < 6; k2 += 1)
                                {
                                    if ((mCharLow & 0x80) == 0x80)
                                    {
                                        for (int k1 = 0; k1 < 1; k1++)
                                        {
                                            for (var mStart = 0; mStart < 1; mStart++)
                                            {
                                                if (BitmapFontInfo.ForeColor.A == 0.0f)
                                                {
                                                    break;
                                                }
                                                // Here mOffset counts pixels, so it is multiplied by
                                                // 4. The row base is scaled by SizeY, but the k1 and
                                                // mStart loops run only once, so no pixel is
                                                // magnified.
                                                if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                                {

                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.ForeColor.B;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.G;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.R;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.A;
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        for (int k1 = 0; k1 < 1; k1++)
                                        {
                                            for (var mStart = 0; mStart < 1; mStart++)
                                            {
                                                if (BitmapFontInfo.BackColor.A == 0.0f)
                                                {
                                                    break;
                                                }
                                                if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                                {

                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.BackColor.B;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.BackColor.G;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.BackColor.R;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k1) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.BackColor.A;
                                                }
                                            }
                                        }
                                    }
                                    mCharLow <<= 1;
                                }

                            }
                            // Advances one 6-pixel cell, plus any padding set for this glyph.
                            mOffset += 6;
                            mOffset += (6) * mLineSize;
                            mOffset += moffset;
                            mLineSize = 0;
                            moffset = 0;
                        }
                    }
                    else
                    {
                        // The general single-byte format: each glyph row is one byte, one byte per
                        // row for mFontSizeHeight rows, starting at index*mFontSizeHeight.
                        if (mData == 0x0D)//CR(0x0D)-> 회차
                        {
                            mLineCount++;//몇번째 라인인지 체크
                            mTextYCount += mFontSizeHeight;
                            mTextXCount = 0;

                            mLineIndex++;//라인 출력 위치저장
                            mCenterSetting = true;//라인마다 다이나믹 처리
                        }
                        else
                        {
                            #region TextSetting
                            if (mCenterSetting)
                            {
                                switch (BitmapFontInfo.HorisontalAlign)
                                {
                                    case HAlign.Left:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {
                                            if (mTextXCount == LineInfo[mLineIndex])
                                            {
                                                mLineSize = mBitmapStartX - LineInfo[mLineIndex];
                                                mCenterSetting = false;
                                            }
                                        }
                                        break;
                                    case HAlign.Center:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {
                                            if ((mBitmapStartX - LineInfo[mLineIndex]) % 2 == 0)
                                            {
                                                var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                                if (mTextXCount == 1)
                                                    mOffset += (mFontSizeWidth * mSizeX) * temp;

                                                if (mTextXCount == LineInfo[mLineIndex])
                                                    mLineSize = temp;
                                            }
                                            else
                                            {
                                                var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                                if (mTextXCount == 1)
                                                    mOffset += ((mFontSizeWidth * mSizeX) * temp) + (mFontSizeWidth / 2 * mSizeX);

                                                if (mTextXCount == LineInfo[mLineIndex])
                                                {
                                                    mLineSize = temp;
                                                    moffset = mFontSizeWidth / 2 * mSizeX;
                                                }
                                            }
                                        }
                                        break;
                                    case HAlign.Right:
                                        if (LineInfo[mLineIndex] < mBitmapStartX)
                                        {
                                            mOffset += (mFontSizeWidth * mSizeX) * (mBitmapStartX - LineInfo[mLineIndex]);
                                        }
                                        mCenterSetting = false;
                                        break;
                                }
                            }
                            // Glyphs start at the space character, as in the fixed-dot format.
                            // Example: with a 16-row font, 'A' gives index 33, whose rows start at
                            // byte 528.
                            mData -= 0x20;

                            #endregion
                            for (int k1 = 0; k1 < mFontSizeHeight; k1++)
                            {
                                if (Drawinginfo.BitmapByte.Count() > (mData * mFontSizeHeight) + BYTEPOSX)
                                    mCharLow = Drawinginfo.BitmapByte[(mData * mFontSizeHeight) + BYTEPOSX++];
                                else
                                    break;

                                int BYTEPOSY = ((k1 + mTextYCount) * TextSizeY); //타겟 이미지에서의 Y 위치 구하기

                                for (int k2 = 0; k2 < mFontSizeWidth; k2 += 1)
                                {
                                    if ((mCharLow & 0x80) == 0x80)
                                    {
                                        // Every set or clear bit becomes a SizeX by SizeY block of
                                        // pixels. Example: with 2x3 magnification, each font pixel
                                        // fills 2 columns and 3 rows.
                                        for (int k3 = 0; k3 < mSizeY; k3++)
                                        {
                                            for (var mStart = 0; mStart < mSizeX; mStart++)
                                            {
                                                if (BitmapFontInfo.ForeColor.A == 0.0f)
                                                {
                                                    break;
                                                }
                                                if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                                {
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.ForeColor.B;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.G;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.R;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.A;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int k3 = 0; k3 < mSizeY; k3++)
                                        {
                                            for (var mStart = 0; mStart < mSizeX; mStart++)
                                            {
                                                if (BitmapFontInfo.BackColor.A == 0.0f)
                                                {
                                                    break;
                                                }
                                                if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                                {
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.BackColor.B;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.BackColor.G;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.BackColor.R;
                                                    pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.BackColor.A;
                                                }
                                            }
                                        }
                                    }
                                    mCharLow <<= 1;
                                }
                            }
                            // mOffset is in pixels here, so each glyph moves it by one magnified
                            // cell width; padding is also in whole cells.
                            mOffset += (mFontSizeWidth * mSizeX);
                            mOffset += ((mFontSizeWidth * mSizeX) * mLineSize);
                            mOffset += moffset;
                            mLineSize = 0;
                            moffset = 0;
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region "자막 국가가 한국어, 중국어, 일본어일 경우"
                int mTextXCount = 0;
                int mTextYCount = 0;
                int mLineCount = 0;
                bool mCenterSetting = true;//다이나믹 타겟이미지 정렬..
                int mLineSize = 0; //라인별 센터 정렬할때 사용하기 위해..
                int moffset = 0;//다이나믹 타겟이미지 정렬..

                int k = 0;
                // k moves by one or two bytes per glyph, depending on the byte values, so this
                // uses a while loop rather than a for loop.
                while (k < Char.Count)
                {
                    ushort mCharValue = 0;
                    int BYTEPOSX = 0;
                    if (Char[k] == 0x0A)
                    {
                        k++;
                        continue;
                    }
                    mTextXCount++;//0x0D로 라인의 시작위치 체크 합니다.. 
                    // CR is assumed to be followed by LF: k jumps two bytes. Text passed through
                    // DrawText's CR LF normalization keeps this in step.
                    if (Char[k] == 0x0D)//CR(0x0D)-> 회차
                    {
                        mLineCount++;//몇번째 라인인지 체크
                        mTextYCount += mFontSizeHeight;
                        mTextXCount = 0;

                        mLineIndex++;//라인 출력 위치저장
                        mCenterSetting = true;//라인마다 다이나믹 처리
                        k += 2;
                    }
                    else
                    {
                        int mStartIndex = k;
                        #region
                        // Bytes 0x21 to 0x7E map to 188 onward. Two-byte units give (lead - block
                        // start) * 94 + (trail - 0xA1) plus a block base. Example: lead 0xB0 with
                        // trail 0xA1 gives 0 + 0 + 1128 = 1128.
                        if (bitmapInfo.LangCode == LangCode.Ch)
                        {
                            if (Char[k] == 0x20)//공백
                            {
                                mCharValue = 0;
                                k++;
                            }
                            else if (Char[k] >= 0x21 && Char[k] <= 0x7E)//알파벳
                            {
                                mCharValue = (ushort)(Char[k] - 0x21 + 188);
                                k++;
                            }
                            else if (Char[k] >= 0xA1 && Char[k] <= 0xAF)//특수기호
                            {
                                mCharValue = (ushort)((Char[k] - 0xA1) * 94);
                                mCharValue += (ushort)(Char[k + 1] - 0xA1);
                                k += 2;
                            }
                            else if (Char[k] >= 0xB0 && Char[k] <= 0xC9)
                            {
                                mCharValue = (ushort)((Char[k] - 0xB0) * 94);
                                mCharValue += (ushort)(Char[k + 1] - 0xA1);
                                mCharValue += (1128);
                                k += 2;
                            }
                            else if (Char[k] >= 0xCA && Char[k] <= 0xFE)
                            {
                                mCharValue = (ushort)((Char[k] - 0xCA) * 94);
                                mCharValue += (ushort)(Char[k + 1] - 0xA1);
                                mCharValue += (3478);
                                k += 2;
                            }
                        }
                        else if (bitmapInfo.LangCode == LangCode.Jp)
                        {
                            // Single bytes map through the ranges and switch tables below.
                            // Two-byte units give a 189-entry row per lead byte, plus the trail
                            // byte minus 0x40.
                            if (Char[k] < 0x80)
                            {
                                if (Char[k] >= 0x20 && Char[k] <= 0x2F)//특수기호
                                {
                                    switch (Char[k])
                                    {
                                        case 0x20: mCharValue = 0; break;
                                        case 0x21: mCharValue = 9; break;
                                        case 0x22: mCharValue = 77; break;
                                        case 0x23: mCharValue = 84; break;
                                        case 0x24: mCharValue = 80; break;
                                        case 0x25: mCharValue = 83; break;
                                        case 0x26: mCharValue = 85; break;
                                        case 0x27: mCharValue = 76; break;
                                        case 0x28: mCharValue = 41; break;
                                        case 0x29: mCharValue = 42; break;
                                        case 0x2A: mCharValue = 86; break;
                                        case 0x2B: mCharValue = 59; break;
                                        case 0x2C: mCharValue = 3; break;
                                        case 0x2D: mCharValue = 60; break;
                                        case 0x2E: mCharValue = 4; break;
                                        case 0x2F: mCharValue = 30; break;
                                    }
                                    k++;
                                }
                                else if (Char[k] >= 0x30 && Char[k] <= 0x39)//숫자
                                {
                                    mCharValue = (ushort)(Char[k] - 0x30 + 204);
                                    k++;
                                }
                                else if (Char[k] >= 0x3A && Char[k] <= 0x40)//특수기호
                                {
                                    switch (Char[k])
                                    {
                                        case 0x3A: mCharValue = 6; break;
                                        case 0x3B: mCharValue = 7; break;
                                        case 0x3C: mCharValue = 67; break;
                                        case 0x3D: mCharValue = 65; break;
                                        case 0x3E: mCharValue = 68; break;
                                        case 0x3F: mCharValue = 8; break;
                                        case 0x40: mCharValue = 87; break;
                                    }
                                    k++;
                                }
                                else if (Char[k] >= 0x41 && Char[k] <= 0x5A)//알파벳 대문자
                                {
                                    mCharValue = (ushort)(Char[k] - 0x41 + 221);
                                    k++;
                                }
                                else if (Char[k] >= 0x5B && Char[k] <= 0x60)//특수기호
                                {
                                    switch (Char[k])
                                    {
                                        case 0x5B: mCharValue = 45; break;
                                        case 0x5C: mCharValue = 79; break;
                                        case 0x5D: mCharValue = 46; break;
                                        case 0x5E: mCharValue = 15; break;
                                        case 0x5F: mCharValue = 17; break;
                                        case 0x60: mCharValue = 13; break;
                                    }
                                    k++;
                                }
                                else if (Char[k] >= 0x61 && Char[k] <= 0x7A)//알파벳 소문자
                                {
                                    mCharValue = (ushort)(Char[k] - 0x61 + 254);
                                    k++;
                                }
                                else if (Char[k] >= 0x7B && Char[k] <= 0x7E)//특수기호
                                {
                                    switch (Char[k])
                                    {
                                        case 0x7B: mCharValue = 47; break;
                                        case 0x7C: mCharValue = 34; break;
                                        case 0x7D: mCharValue = 48; break;
                                        case 0x7E: mCharValue = 32; break;
                                    }
                                    k++;
                                }
                            }
                            else
                            {
                                // Each lead range subtracts its own base, so the ranges follow
                                // each other. Example: lead 0x88 with trail 0x9F gives
                                // (0x88-0x83)*189 = 945, plus 0x5F = 1040.
                                if (Char[k] >= 0x81 && Char[k] <= 0x84)
                                {
                                    mCharValue = (ushort)((Char[k] - 0x81) * 189);
                                    k += 2;
                                }
                                else if (Char[k] >= 0x87 && Char[k] <= 0x9F)
                                {
                                    mCharValue = (ushort)((Char[k] - 0x83) * 189);
                                    k += 2;
                                }
                                else if (Char[k] >= 0xE0 && Char[k] <= 0xEA)
                                {
                                    mCharValue = (ushort)((Char[k] - 0xC3) * 189);
                                    k += 2;
                                }
                                else if (Char[k] >= 0xFA && Char[k] <= 0xFE)
                                {
                                    mCharValue = (ushort)((Char[k] - 0xD2) * 189);
                                    k += 2;
                                }
                                // This adds the trail byte that follows the lead byte and leaves k
                                // just past the pair.
                                if (Char.Count > mStartIndex + 1)
                                {
                                    mCharValue += (ushort)(Char[mStartIndex + 1] - 0x40);
                                    k = mStartIndex + 2;
                                }
                            }
                        }
                        else if (bitmapInfo.LangCode == LangCode.Ko)
                        {
                            // Bytes 0x20 to 0x7F map to 0xBB onward. Example: 'A' (0x41) gives
                            // 0x21 + 0xBB = 220. Two-byte units use 94 entries per lead byte, with
                            // a base of 846 from lead byte 0xB0 on.
                            if (Char[k] >= 0x20 && Char[k] <= 0x7F)//알파벳
                            {
                                mCharValue = (ushort)(Char[k] - 0x20 + 0x0BB);
                                k++;
                            }
                            else
                            {
                                if (Char[k] >= 0xA1 && Char[k] <= 0xAF)//특수기호
                                {
                                    mCharValue = (ushort)((Char[k] - 0xA1) * 94);
                                    mCharValue += (ushort)(Char[k + 1] - 0xA1);
                                    k += 2;
                                }
                                else if (Char[k] >= 0xB0 && Char[k] <= 0xFE)//한글
                                {
                                    mCharValue = (ushort)((Char[k] - 0xB0) * 94);
                                    mCharValue += (ushort)(Char[k + 1] - 0xA1);
                                    mCharValue += (846);
                                    k += 2;
                                }
                            }
                        }
                        // A byte that matches no range leaves k where it was. This step moves past
                        // it, drawing glyph 0, so the loop cannot stall.
                        if (k == mStartIndex)
                            k++;

                        #endregion
                        byte mData = 0x00;
                        // Each glyph is 32 bytes stored as 16 rows of two bytes, left half then
                        // right half. Splitting them puts the 16 left bytes first and the 16 right
                        // bytes after.
                        byte[] mCharArr = new byte[32];
                        byte[] mCharLow = new byte[32];
                        for (int k1 = 0; k1 < 32; k1++)
                        {
                            mCharArr[k1] = Drawinginfo.BitmapByte[(mCharValue * 32) + k1];
                        }
                        int mcount = 0;
                        for (int k1 = 0; k1 < 16; k1++)
                        {
                            mCharLow[k1] = mCharArr[mcount];
                            mcount += 2;
                        }
                        mcount = 1;
                        for (int k1 = 16; k1 < 32; k1++)
                        {
                            mCharLow[k1] = mCharArr[mcount];
                            mcount += 2;
                        }

                        if (mCenterSetting) //라인별 센터 정렬할때 사용하기 위해..
                        {
                            switch (BitmapFontInfo.HorisontalAlign)
                            {
                                case HAlign.Left:
                                    if (LineInfo[mLineIndex] < mBitmapStartX)
                                    {
                                        if (mTextXCount == LineInfo[mLineIndex])
                                        {
                                            mLineSize = mBitmapStartX - LineInfo[mLineIndex];
                                            mCenterSetting = false;
                                        }
                                    }
                                    break;
                                case HAlign.Center:
                                    if (LineInfo[mLineIndex] < mBitmapStartX)
                                    {
                                        if ((mBitmapStartX - LineInfo[mLineIndex]) % 2 == 0)
                                        {
                                            var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                            if (mTextXCount == 1)
                                                mOffset += (mFontSizeWidth * mSizeX) * temp;

                                            if (mTextXCount == LineInfo[mLineIndex])
                                                mLineSize = temp;


                                        }
                                        else
                                        {
                                            var temp = (mBitmapStartX - LineInfo[mLineIndex]) / 2;
                                            if (mTextXCount == 1)
                                                mOffset += ((mFontSizeWidth * mSizeX) * temp) + (mFontSizeWidth / 2 * mSizeX);

                                            if (mTextXCount == LineInfo[mLineIndex])
                                            {
                                                mLineSize = temp;
                                                moffset = mFontSizeWidth / 2 * mSizeX;
                                            }

                                        }
                                    }
                                    break;
                                case HAlign.Right:
                                    if (LineInfo[mLineIndex] < mBitmapStartX)
                                    {
                                        mOffset += (mFontSizeWidth * mSizeX) * (mBitmapStartX - LineInfo[mLineIndex]);
                                    }
                                    mCenterSetting = false;
                                    break;
                            }
                        }


                        // Draws the left 8 columns. BYTEPOSX carries over into the second loop, so
                        // with 16 rows the first loop reads indexes 0–15 and the second reads
                        // 16–31.
                        for (int k1 = 0; k1 < mFontSizeHeight; k1++)
                        {
                            if (mCharLow.Count() > BYTEPOSX)
                                mData = mCharLow[BYTEPOSX++];
                            else
                                break;
                            int BYTEPOSY = ((k1 + mTextYCount) * TextSizeY);//타겟 이미지에서의 Y 위치 구하기

                            for (int k2 = 0; k2 < mFontSizeWidth / 2; k2 += 1)
                            {
                                if ((mData & 0x80) == 0x80)
                                {
                                    for (int k3 = 0; k3 < mSizeY; k3++)
                                    {
                                        for (var mStart = 0; mStart < mSizeX; mStart++)
                                        {
                                            if (BitmapFontInfo.ForeColor.A == 0.0f)
                                            {
                                                break;
                                            }
                                            if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                            {
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.ForeColor.B;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.G;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.R;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.A;
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                    for (int k3 = 0; k3 < mSizeY; k3++)
                                    {
                                        for (var mStart = 0; mStart < mSizeX; mStart++)
                                        {
                                            if (BitmapFontInfo.BackColor.A == 0.0f)
                                            {
                                                break;
                                            }
                                            if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                            {
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.BackColor.B;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.BackColor.G;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.BackColor.R;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.BackColor.A;
                                            }
                                        }
                                    }
                                }
                                mData <<= 1;
                            }
                        }
                        // Moves half a magnified cell so the right half is drawn beside the left
                        // half.
                        mOffset += (mFontSizeWidth / 2 * mSizeX);
                        for (int k1 = 0; k1 < mFontSizeHeight; k1++)
                        {
                            if (mCharLow.Count() > BYTEPOSX)
                                mData = mCharLow[BYTEPOSX++];
                            else
                                break;

                            int BYTEPOSY = ((k1 + mTextYCount) * TextSizeY);//타겟 이미지에서의 Y 위치 구하기

                            for (int k2 = 0; k2 < mFontSizeWidth / 2; k2 += 1)
                            {
                                if ((mData & 0x80) == 0x80)
                                {
                                    for (int k3 = 0; k3 < mSizeY; k3++)
                                    {
                                        for (var mStart = 0; mStart < mSizeX; mStart++)
                                        {
                                            if (BitmapFontInfo.ForeColor.A == 0.0f)
                                            {
                                                break;
                                            }
                                            if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                            {
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.ForeColor.B;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.G;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.R;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.ForeColor.A;
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                    for (int k3 = 0; k3 < mSizeY; k3++)
                                    {
                                        for (var mStart = 0; mStart < mSizeX; mStart++)
                                        {
                                            if (BitmapFontInfo.BackColor.A == 0.0f)
                                            {
                                                break;
                                            }
                                            if (pTemp.Length >= (BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart)) + 3) + (mOffset * 4))
                                            {
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart))) + (mOffset * 4)] = BitmapFontInfo.BackColor.B;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 1)) + (mOffset * 4)] = BitmapFontInfo.BackColor.G;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 2)) + (mOffset * 4)] = BitmapFontInfo.BackColor.R;
                                                pTemp[(BYTEPOSY * mSizeY + TextSizeY * k3) + ((4 * k2 * mSizeX) + (4 * (mStart) + 3)) + (mOffset * 4)] = BitmapFontInfo.BackColor.A;
                                            }
                                        }
                                    }
                                }
                                mData <<= 1;
                            }
                        }
                        // The second half-cell completes one full cell, then any line padding is
                        // added, in whole cells and half cells, as in the single-byte paths.
                        mOffset += (mFontSizeWidth / 2 * mSizeX);
                        mOffset += (mFontSizeWidth * mSizeX) * mLineSize;
                        mOffset += moffset;
                        mLineSize = 0;
                        moffset = 0;
                    }
                }
                #endregion
            }
            // Hands both buffers to FontFunc along with the fit code, byte offsets, strides, row
            // counts and margin. That call places the text block into pWriteData, which becomes
            // the returned image.
            FontFunc.CopyTextArrayToDrawArray(pWriteData, pTemp, mCenterVOffsetCheck, Vertical_Gulf, Horizonal_Gulf, FinalTargetHeight, TextSizeY, mTargetHeight, TextSizeX, Margin);

            // The image has Target's size and format, and its stride is the target's byte width
            // computed above.
            return BitmapSource.Create(mTargetWidth, mTargetHeight, 96.0, 96.0, Target.Format, null, pWriteData, TextSizeX);
        }

        /// <summary>
        /// Returns the font bytes for a path, reading the file through iasm.File.OpenBinary only
        /// the first time that path string is seen. The key is the exact string, so a different
        /// spelling of the same file is loaded again. A file that changes on disk keeps its cached
        /// bytes.
        /// </summary>
        public static mBitmapFontData LoadBitmapFont(string filename, BitmapFontDisplay BitmapFontInfo, BitmapFontSubItem bitmapInfo)
        {
            if (AllBitmapFont.ContainsKey(filename))
            {
                return AllBitmapFont[filename];
            }
            else
            {
                mBitmapFontData MS = new mBitmapFontData();
                MS.FileName = filename;

                MS.BitmapByte = iasm.File.OpenBinary(filename, false);
                AllBitmapFont.Add(filename, MS);
                return MS;
            }

        }
        #endregion

        #region "문자변환 함수"
        /// <summary>
        /// Converts one upper-case hex digit: '0'–'9' give 0–9 and 'A'–'F' give 10–15. Lower-case
        /// letters and any other character give 0.
        /// </summary>
        static private byte LHexToBin(char as_data)
        {
            byte mdata = 0;
            if (as_data >= 0x30 && as_data <= 0x39)
                mdata = (byte)(as_data - 0x30);
            else if (as_data >= 0x41 && as_data <= 0x46)
                mdata = (byte)(as_data - 0x41 + 10);

            return mdata;
        }

        /// <summary>
        /// Builds the value by shifting in one hex digit at a time. Example: "1F" gives 1, then
        /// 1&lt;&lt;4 + 15 = 31. An empty string gives 0, and beyond eight digits the high bits
        /// shift out of the int.
        /// </summary>
        static private int LHexAsToBin(string buff)
        {
            int i;
            int t1;
            t1 = 0;
            for (i = 0; i < buff.Length; i++)
            {
                t1 <<= 4;
                t1 += LHexToBin(char.Parse(buff.Substring(i, 1)));
            }
            return t1;
        }
        #endregion

        #region "최신버전사용"
        /// <summary>
        /// A one-pixel GDI+ bitmap exists only to provide a device context. Its handle is taken
        /// once, when the type is first used, and held for the life of the process, so every glyph
        /// check selects its font into this same handle.
        /// </summary>
        private static System.Drawing.Graphics _graphics = System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(1, 1));
        private static IntPtr hdc = _graphics.GetHdc();
        
        //https://learn.microsoft.com/ko-kr/windows/win32/api/wingdi/nf-wingdi-getglyphindicesw
        private const uint GGI_MARK_NONEXISTING_GLYPHS = 1;
        /// <summary>
        /// The wide-character entry point is bound explicitly, so the string goes to GDI as UTF-16
        /// and indices line up with .NET chars.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetGlyphIndicesW")]
        static extern uint GetGlyphIndices(
            [In] IntPtr hdc,
            [In][MarshalAs(UnmanagedType.LPTStr)] string lpsz,
            int c,
            [Out] UInt16[] pgi,
            uint fl);
        /// <summary>
        /// Returns one glyph index per UTF-16 unit of text, checked against the named font. The
        /// 10-point size does not matter, because only whether a glyph exists is used. The HFONT is
        /// selected into the shared handle, and the previous font is restored and the HFONT deleted
        /// in finally, even when the call throws.
        /// </summary>
        public static ushort[] DoesGlyphExist(string text, string fontName)
        {
            ushort[] ret = null;
            IntPtr hfont = IntPtr.Zero;
            IntPtr oldFont = IntPtr.Zero;
            try
            {
                using (System.Drawing.Font font = new System.Drawing.Font(fontName, 10))
                {
                    hfont = font.ToHfont();
                    // SelectObject returns the font that was selected before, which must be
                    // selected again before the HFONT can be deleted.
                    oldFont = SelectObject(hdc, hfont); // 폰트 선택
                    ret = new UInt16[text.Length]; // 글리프 코드
                    GetGlyphIndices(hdc, text, text.Length, ret, GGI_MARK_NONEXISTING_GLYPHS);
                }
            }
            finally
            {
                if (oldFont != IntPtr.Zero)
                    SelectObject(hdc, oldFont);
                DeleteObject(hfont);
            }
            return ret;
        }
        [DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        static extern IntPtr DeleteObject(IntPtr hdc);
        #endregion

        #region "폰트 관련 파일 로더"
        /// <summary>
        /// Font file bytes keyed by path, shared by every bitmap draw and filled only by
        /// LoadBitmapFont. Entries are never removed.
        /// </summary>
        private static SortedList<string, mBitmapFontData> AllBitmapFont = new SortedList<string, mBitmapFontData>();
        /// <summary>
        /// 비트맵 폰트 출력시 사용하는 폰트데이터
        /// </summary>
        public class mBitmapFontData
        {
            /// <summary>
            /// Holds the path the bytes were read from; LoadBitmapFont sets it to the cache key.
            /// </summary>
            public string FileName = "";
            #region "임베디드 데이터
            /// <summary>
            /// The whole font file as read from disk. Glyph offsets in CoreBitmapDrawing index
            /// straight into this array.
            /// </summary>
            public byte[] BitmapByte = null;

            #endregion

        }
        #endregion




    }
}
