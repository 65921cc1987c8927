/*
 * Converts the editor's stored display settings into drawing output and helper values for both the
 * WPF and the GDI drawing paths. DrawBD_CharSetting is the main path: it resolves the text (static
 * text, a project resource row, or the caller's fallback), measures it, aligns it in the
 * margin-reduced box, and for rotated items computes a rotated anchor before handing everything to
 * the paint object. The date/time, language, resource and ruler helpers turn stored settings into
 * strings or GDI objects. The fill helpers build brushes and load images, caching loaded images in
 * the shared ALLBitmap and ALLEMF dictionaries. The point helpers convert flat double lists, three
 * values per point, to and from point lists and bounding rectangles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Media;
using static sydetro.iasm;

namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        /// <summary>
        /// Draws one text item inside MainRect. Clipping is set to MainRect before any rotation
        /// handling, so rotated text is still clipped to the original box. For WPF a transform is
        /// pushed before drawing and popped afterwards, so the push and pop must stay paired around
        /// BD_TextDrawString. DisplayData is drawn only when the configured text resolves to null
        /// or empty.
        /// </summary>
        public static void DrawBD_CharSetting(BD_AngleInfo AngleData, BD_CharSetting CharData, Rect MainRect, ItemPaintArgs paint, BDEditorData Data, string DisplayData = "")
        {
            Thickness DisplayMargin = new Thickness();
            // A non-empty margin list is read as left, top, right, bottom, so it needs at least
            // four entries; an empty list leaves a zero margin.
            if (CharData.Display.Margin.Count != 0)
            {
                DisplayMargin = new Thickness
                    (
                    CharData.Display.Margin[0],
                    CharData.Display.Margin[1],
                    CharData.Display.Margin[2],
                    CharData.Display.Margin[3]
                    );
            }
            // The text area is inset by half of w (5 units) on every side, on top of the margin.
            // Example: MainRect (0,0,100,40) with zero margin gives a text area from (5,5) with
            // size 90 by 30.
            double w = 10;
            double ww = (w * 0.5);

            System.Windows.Point KeyTopLeft = new System.Windows.Point(MainRect.X + DisplayMargin.Left + ww, MainRect.Y + DisplayMargin.Top + ww);
            System.Windows.Point KeyRightBottom = new System.Windows.Point(MainRect.Right - DisplayMargin.Right - ww, MainRect.Bottom - DisplayMargin.Bottom - ww);

            // Math.Abs keeps the size non-negative when the margins are larger than the box, but
            // the rectangle then starts at KeyTopLeft, beyond the right or bottom inset.
            double w1 = Math.Abs(KeyRightBottom.X - KeyTopLeft.X);
            double h1 = Math.Abs(KeyRightBottom.Y - KeyTopLeft.Y);
            if (w1 < 0) w1 = 0;
            if (h1 < 0) h1 = 0;

            System.Windows.Rect TextAreaRect = new Rect(KeyTopLeft, new System.Windows.Size(w1, h1));

            string str = "";
            // Only static text and resource lookups produce text here; any other data type leaves
            // str empty, so the caller's DisplayData is used.
            switch (CharData.Data.DataType)
            {
                case BD_CharDataType.StaticData:
                    str = CharData.Data.StaticText;
                    break;
                case BD_CharDataType.ResourseID:
                    if (Data.Project != null)
                        str = FindResourceData(Data.Project, CharData.Data.VectorTableKey, CharData.Data.VetorTableIndexKey);
                    break;
            }


            // Resource lookups return "" on any miss, so a missing row also falls back to
            // DisplayData; the null check after it makes sure measuring never receives null.
            if (str.IsNullOrEmpty()) str = DisplayData;
            if (str == null) str = "";
            System.Drawing.Font ff = BD_CharDisplayTrnasFont(CharData.Display);




            SizeF StringSize = new SizeF();
            // The measured pixel size drives every alignment below and is also passed to the
            // full-width adjustment.
            StringSize = paint.MeasureStringPixel(str, ff);

            Rect realXY = new Rect(0, 0, StringSize.Width, StringSize.Height);

            //실제 화면에 표시되는 XY의 값
            switch (CharData.Display.HorizontalAlign)
            {
                case BD_HAlign.Left:
                    realXY.X = TextAreaRect.X;
                    break;

                case BD_HAlign.Center:
                    realXY.X = TextAreaRect.X + TextAreaRect.Width * 0.5 - StringSize.Width * 0.5f;
                    break;

                case BD_HAlign.Right:
                    realXY.X = TextAreaRect.Right - StringSize.Width;
                    break;
            }

            switch (CharData.Display.VertialAlign)
            {
                case BD_VAlign.Top:
                    realXY.Y = TextAreaRect.Y;
                    break;

                case BD_VAlign.Middle:
                    realXY.Y = TextAreaRect.Y + TextAreaRect.Height * 0.5 - StringSize.Height * 0.5f;
                    break;

                case BD_VAlign.Bottom:
                    realXY.Y = TextAreaRect.Bottom - StringSize.Height;
                    break;
            }

            paint.SetClip(MainRect);
            // The rotated path recomputes realXY from scratch, so the alignment above only
            // survives when there is no angle or AngleData.Used is false.
            if (AngleData != null)
            {
                if (AngleData.Used)
                {
                    TextRorate Rorate = Rorateinfo_Trans(AngleData);
                    TextRorateSize Size = RorateSizeInfo_Trans(MainRect);
                    double w2 = MainRect.Width;
                    double h2 = MainRect.Height;
                    double x2 = MainRect.X;
                    double y2 = MainRect.Y;

                    // For the Width and Height size kinds at 90 or 270 degrees the box's width and
                    // height are swapped, so the alignment below is measured along the rotated
                    // axes. Same keeps the box as it is. The modified MainRect is what
                    // BD_TextDrawString receives later.
                    switch (Size)
                    {
                        case TextRorateSize.Same:
                            break;

                        case TextRorateSize.Width:
                            if (AngleData.Angle == 90 || AngleData.Angle == 270)
                            {
                                MainRect.Width = h2;
                                MainRect.Height = w2;
                            }
                            break;

                        case TextRorateSize.Height:
                            if (AngleData.Angle == 90 || AngleData.Angle == 270)
                            {
                                MainRect.Width = h2;
                                MainRect.Height = w2;
                            }
                            break;
                    }

                    // RorateChangeX and RorateChangeY are extra offsets for mirrored (scaled)
                    // text, chosen per rotation kind and per drawing backend. They use the
                    // measured text width or height depending on whether the angle turns the text
                    // sideways.
                    double RorateStandX = 0;
                    double RorateStandY = 0;
                    double RorateChangeX = 0;
                    double RorateChangeY = 0;

                    switch (Rorate)
                    {
                        case TextRorate.ScRxScy:
                        case TextRorate.ScRxScRy:
                            // In WPF a mirror flips the text about the anchor, so the anchor is
                            // shifted by the text's extent along the mirrored axis: the width at 0
                            // or 180 degrees, the height at 90 or 270.
                            if (paint.DrawType == BDEditorDrawTypes.WPF)
                            {
                                if (AngleData.Angle == 0 || AngleData.Angle == 180)
                                    RorateChangeX = realXY.Width;
                                else
                                    RorateChangeX = realXY.Height;
                            }
                            else
                            {
                                // For GDI the offset is applied only for this single-axis rotation
                                // kind at 90 or 270 degrees, where both axes get the text's
                                // swapped extents.
                                if (Rorate == TextRorate.ScRxScy)
                                {
                                    if (AngleData.Angle == 90 || AngleData.Angle == 270)
                                    {
                                        RorateChangeY = realXY.Width;
                                        RorateChangeX = realXY.Height;
                                    }
                                }
                            }
                            break;
                    }


                    switch (Rorate)
                    {

                        case TextRorate.ScxScRy:
                        case TextRorate.ScRxScRy:
                            if (paint.DrawType == BDEditorDrawTypes.WPF)
                            {
                                if (AngleData.Angle == 0 || AngleData.Angle == 180)
                                    RorateChangeY = realXY.Height;
                                else
                                    RorateChangeY = realXY.Width;
                            }
                            else
                            {
                                if (Rorate == TextRorate.ScxScRy)
                                {
                                    if (AngleData.Angle == 90 || AngleData.Angle == 270)
                                    {
                                        RorateChangeY = realXY.Width;
                                        RorateChangeX = realXY.Height;
                                    }
                                }
                            }
                            break;
                    }

                    // For GDI with both axes mirrored at 90 or 270 degrees, the offsets collected
                    // by the two switches above are cancelled.
                    if (paint.DrawType == BDEditorDrawTypes.GDI)
                    {
                        if (Rorate == TextRorate.ScRxScRy)
                        {
                            if (AngleData.Angle == 90 || AngleData.Angle == 270)
                            {
                                RorateChangeY = 0;
                                RorateChangeX = 0;
                            }
                        }

                    }


                    // The offsets are flipped in sign so they point along the rotated axes.
                    // Example: at 180 degrees both X and Y offsets become negative; at 90 only X
                    // does, and at 270 only Y does.
                    if (AngleData.Angle == 90 || AngleData.Angle == 180)
                        RorateChangeX = -RorateChangeX;
                    if (AngleData.Angle == 180 || AngleData.Angle == 270)
                        RorateChangeY = -RorateChangeY;




                    System.Windows.Point p = new System.Windows.Point();
                    Rect BoundRect = MainRect;
                    Rect TextRect = realXY;
                    Thickness m = DisplayMargin;

                    BD_CharDisplay d = CharData.Display;

                    float angle = AngleData.Angle;
                    double X = 0;
                    double Y = 0;

                    // X and Y are the alignment offsets in the text's own rotated frame, measured
                    // from the box's start corner and excluding the 5-unit inset used in the
                    // unrotated path.
                    switch (d.HorizontalAlign)
                    {
                        case BD_HAlign.Left:
                            X = 0;
                            break;

                        case BD_HAlign.Center:
                            X = BoundRect.Width / 2 - TextRect.Width / 2;
                            break;

                        case BD_HAlign.Right:
                            // When the box was not swapped (the Same size kind), right alignment
                            // measures against the box height, which is the length along the text
                            // direction once it is turned 90 or 270 degrees.
                            if (Size == TextRorateSize.Width || Size == TextRorateSize.Height)
                            {
                                X = BoundRect.Width - TextRect.Width;
                            }
                            else
                            {
                                X = BoundRect.Height - TextRect.Width;
                            }
                            break;
                    }

                    switch (d.VertialAlign)
                    {
                        case BD_VAlign.Top:
                            Y = 0;
                            break;

                        case BD_VAlign.Middle:
                            Y = BoundRect.Height / 2 - TextRect.Height / 2;
                            break;

                        case BD_VAlign.Bottom:
                            // The same axis swap as for right alignment: an unswapped box uses its
                            // width as the vertical extent of rotated text.
                            if (Size == TextRorateSize.Width || Size == TextRorateSize.Height)
                            {
                                Y = BoundRect.Height - TextRect.Height;
                            }
                            else
                            {
                                Y = BoundRect.Width - TextRect.Height;
                            }
                            break;
                    }


                    // The anchor p is the corner of the rotated box where the text starts. Example
                    // at 90 degrees with a swapped box: BoundRect.Height holds the original width,
                    // so p.X = Left + originalWidth - m.Top - Y, on the right edge, and the text
                    // runs downward from there. Angles other than 0, 90, 180 or 270 leave p at
                    // (0,0).
                    if (angle == 0)
                    {
                        // At 0 degrees both backends use the same anchor.
                        switch (paint.DrawType)
                        {
                            case BDEditorDrawTypes.WPF:
                                p.X = BoundRect.Left + m.Left + X;
                                p.Y = BoundRect.Y + m.Top + Y;
                                break;
                            case BDEditorDrawTypes.GDI:
                                p.X = BoundRect.Left + m.Left + X;
                                p.Y = BoundRect.Y + m.Top + Y;
                                break;
                        }
                    }
                    else if (angle == 90)
                    {
                        p.X = BoundRect.Left + BoundRect.Height - m.Top - Y;
                        p.Y = BoundRect.Top + m.Left + X;
                    }
                    else if (angle == 180)
                    {
                        p.X = BoundRect.Left + BoundRect.Width - m.Left - X;
                        p.Y = BoundRect.Top + BoundRect.Height - m.Top - Y;
                    }
                    else if (angle == 270)
                    {
                        p.X = BoundRect.Left + m.Top + Y;
                        p.Y = BoundRect.Top - m.Left + BoundRect.Width - X;
                    }
                    // The mirror offsets are added only after the anchor is known, so the final
                    // origin covers both rotation and flipping.
                    RorateStandX = p.X + RorateChangeX;
                    RorateStandY = p.Y + RorateChangeY;



                    realXY.X = RorateStandX;
                    realXY.Y = RorateStandY;

                    // The rotation is applied before the scale, and both pivot on the final
                    // origin, so a scale of -1 mirrors the text about that point. The zero skew
                    // leaves the result unchanged. The GDI backend pushes no transform here;
                    // AngleData is passed on to BD_TextDrawString instead.
                    if (paint.DrawType == BDEditorDrawTypes.WPF)
                    {
                        System.Windows.Media.TransformGroup g = new TransformGroup();
                        System.Windows.Media.RotateTransform r = new System.Windows.Media.RotateTransform(AngleData.Angle, realXY.X, realXY.Y);
                        System.Windows.Media.ScaleTransform s = new System.Windows.Media.ScaleTransform(AngleData.ScaleX, AngleData.ScaleY, realXY.X, realXY.Y);
                        System.Windows.Media.SkewTransform t = new System.Windows.Media.SkewTransform(0, 0);
                        g.Children.Add(r);
                        g.Children.Add(s);
                        g.Children.Add(t);
                        paint.gr.PushTransform(g);
                    }
                }
            }


            // fontstep stays 0 unless full mode runs; it is passed on to BD_TextDrawString either
            // way.
            float fontstep = 0;
            if (CharData.Display.isFull) FullMode_GDIWPFTextSizeSame(paint.g, StringSize, str, ff, ref fontstep, ref realXY);

            paint.BD_TextDrawString(str, ff, realXY, MainRect, CharData, AngleData, 0, fontstep);
            if (AngleData != null)
            {
                switch (paint.DrawType)
                {
                    case BDEditorDrawTypes.WPF:
                        // Pops only when a transform was pushed, which happens only for WPF with
                        // AngleData.Used, so the graphics stack stays balanced.
                        if (AngleData.Used) paint.gr.Pop();
                        break;
                }
            }

            paint.ResetClip();
        }

        /// <summary>
        /// Moves the text origin right by half the gap between the GDI typographic width and the
        /// pixel width measured earlier. Example: pixel width 50 and typographic width 46 shift X
        /// by 2. fontstep is 0.1 for fonts of size 10 or less and 1 otherwise. It is set even when
        /// there is no GDI Graphics, in which case the origin is not moved.
        /// </summary>
        private static void FullMode_GDIWPFTextSizeSame(Graphics g, SizeF TextSize, string Text, System.Drawing.Font ff, ref float fontstep, ref Rect TextArea)
        {
            if (ff.Size <= 10)
                fontstep = 0.1f;
            else
                fontstep = 1;
            float x = 0;
            if (g != null)
            {
                // GenericTypographic drops the default padding, and MeasureTrailingSpaces makes
                // trailing spaces count, so the width compares cleanly with the pixel measurement;
                // Abs makes the shift always rightward.
                x = Math.Abs(g.MeasureString(Text, ff, new PointF(0f, 0f), new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip }).Width - TextSize.Width) * 0.5f;
                TextArea.X = TextArea.X + x;
            }
        }

        /// <summary>
        /// Returns the first entry in VectorLanguageInfos whose code matches after both sides are
        /// normalized by ToTrimLower, or null when none matches.
        /// </summary>
        public static LanguageInfomation FindLanguageInfomation(int LangCode)
        {
            LanguageInfomation r = null;
            foreach (LanguageInfomation data in VectorLanguageInfos)
            {
                if (ExtensionNumber.ToTrimLower(data.LanguageCode) == ExtensionNumber.ToTrimLower(LangCode))
                {
                    r = data;
                    break;
                }
            }
            return r;
        }
        /// <summary>
        /// Matches on the language name, case- and whitespace-insensitively through ToTrimLower; an
        /// empty or null name is first replaced with the "ko-kr" culture name. Returns null when
        /// nothing matches.
        /// </summary>
        public static LanguageInfomation FindLanguageInfomation(string Lang)
        {
            LanguageInfomation r = null;
            if (Lang.IsNullOrEmpty()) Lang = "ko-kr";
            foreach (LanguageInfomation data in VectorLanguageInfos)
            {
                if (ExtensionString.ToTrimLower(data.LanguageName) == ExtensionString.ToTrimLower(Lang))
                {
                    r = data;
                    break;
                }
            }
            return r;
        }
        /// <summary>
        /// Looks up one string: the first table whose Key equals key, then that table's item at the
        /// project's default language index, then the entry whose RowIndex equals Row. Every miss
        /// yields "", including a missing resource set, an empty table, or an index past the end.
        /// </summary>
        public static string FindResourceData(BD_Project Pdata, int key, int Row)
        {
            string result = "";
            if (Pdata.AllResource == null)
            {
                return result;
            }

            foreach (BD_ResouceTable LanguageTable in Pdata.AllResource.VectorFontTables)
            {
                if (LanguageTable.Key == key)
                {
                    if (LanguageTable.Items.Count != 0)
                    {
                        if (LanguageTable.Items.Count > Pdata.ResoruceSetting.DefaultLanguageIndex)
                        {
                            BD_ResourceItemSub rrrItems = LanguageTable.Items[Pdata.ResoruceSetting.DefaultLanguageIndex].Items.Find(data => data.RowIndex == Row);
                            if (rrrItems != null)
                                result= rrrItems.VectorValue;

                        }
                    }
                    // The search stops at the first table with a matching key even when it
                    // produced nothing, so later tables with the same key are never consulted.
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the display name of the first language whose name matches after ToTrimLower, or
        /// "" when none does. Unlike FindLanguageInfomation, an empty name gets no default.
        /// </summary>
        public static string FindLanguageVectorDisplayName(string Lang)
        {
            string r = "";
            foreach (LanguageInfomation data in VectorLanguageInfos)
            {
                if (ExtensionString.ToTrimLower(data.LanguageName) == ExtensionString.ToTrimLower(Lang))
                {
                    r = data.LanguageDisplayName;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Builds the date, the time, or both from the stored display settings; a null info or an
        /// unrecognized type yields "". In two-line mode the date and time are separated by CRLF
        /// instead of a space.
        /// </summary>
        public static string DisplayDateTime(DateTime Value, BD_DateTimeDisplayInfo info, bool isTwoLine = false)
        {
            string r = "";
            if (info == null) return r;

            switch (info.DateTimeType)
            {
                case BD_DisplayDateTimeType.DateandTime:
                    if (isTwoLine == false)
                        r = DisplayDate(Value, info.DisplayDateType, info.isDay, info.isZeroFill) + " " + DisplayTime(Value, info.DisplayTimeType, info.isZeroFill);
                    else
                        r = DisplayDate(Value, info.DisplayDateType, info.isDay, info.isZeroFill) + "\r\n" + DisplayTime(Value, info.DisplayTimeType, info.isZeroFill);
                    break;
                case BD_DisplayDateTimeType.Date:
                    r = DisplayDate(Value, info.DisplayDateType, info.isDay, info.isZeroFill);
                    break;
                case BD_DisplayDateTimeType.Time:
                    r = DisplayTime(Value, info.DisplayTimeType, info.isZeroFill);
                    break;
            }

            return r;
        }

        /// <summary>
        /// The zero-fill flag switches between two-digit (MM, dd) and minimal (M, d) month and day
        /// fields. The "/" in these custom formats is the current culture's date separator, so the
        /// output separator can differ from a slash. Example: 2 March of a year ending in 24, in
        /// YYMMDD form, gives 24/03/02 with zero fill and 24/3/2 without.
        /// </summary>
        public static string DisplayDate(DateTime Value, BD_DisplayDateType Type, bool isDay, bool isZeroFill)
        {
            string str = "";
            switch (Type)
            {
                case BD_DisplayDateType.YYYYMMDD:
                    if (isZeroFill)
                        str = string.Format("{0:yyyy/MM/dd}", Value);
                    else
                        str = string.Format("{0:yyyy/M/d}", Value);
                    break;
                case BD_DisplayDateType.YYMMDD:
                    if (isZeroFill)
                        str = string.Format("{0:yy/MM/dd}", Value);
                    else
                        str = string.Format("{0:yy/M/d}", Value);
                    break;
                case BD_DisplayDateType.MMDDYYYY:
                    if (isZeroFill)
                        str = string.Format("{0:MM/dd/yyyy}", Value);
                    else
                        str = string.Format("{0:M/d/yyyy}", Value);
                    break;
                case BD_DisplayDateType.MMDDYY:
                    if (isZeroFill)
                        str = string.Format("{0:MM/dd/yy}", Value);
                    else
                        str = string.Format("{0:M/d/yy}", Value);
                    break;
                case BD_DisplayDateType.MMDD:
                    if (isZeroFill)
                        str = string.Format("{0:MM/dd}", Value);
                    else
                        str = string.Format("{0:M/d}", Value);
                    break;
            }

            // The weekday is always an abbreviated English name, whatever the current culture,
            // because of the fixed en-us culture.
            if (isDay) str += " " + Value.ToString("ddd", new System.Globalization.CultureInfo("en-us"));
            return str;
        }
        /// <summary>
        /// Uses 24-hour fields; without zero fill, hours, minutes and seconds drop leading zeros.
        /// Example: 9:05:07 gives 09:05:07 or 9:5:7. FFF omits trailing zeros, so a time with no
        /// fraction ends in a space with nothing after it.
        /// </summary>
        public static string DisplayTime(DateTime Value, BD_DisplayTimeType Time, bool isZeroFill)
        {
            string str = "";
            switch (Time)
            {
                case BD_DisplayTimeType.HHMM:
                    if (isZeroFill)
                        str = string.Format("{0:HH:mm}", Value);
                    else
                        str = string.Format("{0:H:m}", Value);
                    break;
                case BD_DisplayTimeType.HHMMSS:
                    if (isZeroFill)
                        str = string.Format("{0:HH:mm:ss}", Value);
                    else
                        str = string.Format("{0:H:m:s}", Value);
                    break;
                case BD_DisplayTimeType.HHMMSSFFF:
                    if (isZeroFill)
                        str = string.Format("{0:HH:mm:ss FFF}", Value);
                    else
                        str = string.Format("{0:H:m:s FFF}", Value);
                    break;
            }
            return str;
        }

        /// <summary>
        /// Copies a stored ruler setting into a GDI ruler object: pens built from color, width and
        /// dash style, mapped alignments, a text style, and the number format. A local
        /// ItemPaintArgs exists only to build those pens. Unmatched alignment values leave the
        /// defaults of GraphXYRulerGDI.
        /// </summary>
        public static GraphXYRulerGDI TransGraphXYRulerGDI(BD_GraphXYRulerGDI Value)
        {
            GraphXYRulerGDI r = new GraphXYRulerGDI();
            ItemPaintArgs paint = new ItemPaintArgs();
            r.isRulerShow = Value.isRulerShow;
            r.RulerCount = Value.RulerCount;
            r.RulerLength = (float)Value.RulerLength;
            r.RulerPen = paint.GetGDILineDashStyle(Value.RulerColor, Value.RulerWidth, Value.RulerDashStyle);
            r.UseRulerPenStyle = true;
            r.RulerPenStyle = Value.RulerDashStyle;

            // The X ruler's position uses vertical alignment and the Y ruler's uses horizontal
            // alignment; Middle maps to Center.
            switch (Value.RulerXAlign)
            {
                case BD_VAlign.Top:
                    r.RulerXAlign = GraphRullerXAlignments.Top;
                    break;
                case BD_VAlign.Middle:
                    r.RulerXAlign = GraphRullerXAlignments.Center;
                    break;
                case BD_VAlign.Bottom:
                    r.RulerXAlign = GraphRullerXAlignments.Bottom;
                    break;
            }

            switch (Value.RulerYAlign)
            {
                case BD_HAlign.Left:
                    r.RulerYAlign = GraphRullerYAlignments.Left;
                    break;
                case BD_HAlign.Center:
                    r.RulerYAlign = GraphRullerYAlignments.Center;
                    break;
                case BD_HAlign.Right:
                    r.RulerYAlign = GraphRullerYAlignments.Right;
                    break;
            }


            r.RulerText = new GraphTextGDI();
            r.RulerText.isTextView = Value.isText;
            r.RulerText.FontFamily = new System.Drawing.FontFamily(Value.TextStyle.FontName);
            r.RulerText.FontColor = new System.Drawing.SolidBrush(Value.TextStyle.ForeColor);
            r.RulerText.FontSize = (float)Value.TextStyle.FontSizes;
            // The style starts as Regular (no flags) and each enabled option adds its flag with a
            // bitwise OR, so any mix of italic, bold, strikeout and underline combines.
            System.Drawing.FontStyle ff = System.Drawing.FontStyle.Regular;

            if (Value.TextStyle.FontItalic) ff = ff | System.Drawing.FontStyle.Italic;
            if (Value.TextStyle.FontBold) ff = ff | System.Drawing.FontStyle.Bold;
            if (Value.TextStyle.StrikeThought) ff = ff | System.Drawing.FontStyle.Strikeout;
            if (Value.TextStyle.UnderLine) ff = ff | System.Drawing.FontStyle.Underline;
            r.RulerText.FontStyle = ff;
            switch (Value.TextStyle.HorizontalAlign)
            {
                case BD_HAlign.Left:
                    r.RulerText.XAlign = TextXAlignments.Left;
                    break;
                case BD_HAlign.Center:
                    r.RulerText.XAlign = TextXAlignments.Center;
                    break;
                case BD_HAlign.Right:
                    r.RulerText.XAlign = TextXAlignments.Right;
                    break;
            }

            switch (Value.TextStyle.VertialAlign)
            {
                case BD_VAlign.Top:
                    r.RulerText.YAlign = TextYAlignments.Top;
                    break;
                case BD_VAlign.Middle:
                    r.RulerText.YAlign = TextYAlignments.Center;
                    break;
                case BD_VAlign.Bottom:
                    r.RulerText.YAlign = TextYAlignments.Bottom;
                    break;
            }

            r.RulerText.Format = NumberFormat(Value.NumberFormat, null);
            r.RulerText.TextOffset = (float)Value.RulerOffset;

            r.isRullerSnapGrid = Value.isRulerSnapGrid;
            r.UseRullerSnapStyle = true;
            r.RullerSnapPen = paint.GetGDILineDashStyle(Value.RulerSnapGridColor, Value.RulerSnapGridWidth, Value.RulerSnapDashStyle);
            r.RullerSnapStyle = Value.RulerSnapDashStyle;

            return r;
        }

        /// <summary>
        /// Builds a gradient brush over DrawArea at 360 degrees. It starts as solid black and is
        /// replaced by a color blend only when colors are given. GridentPoints must have at least
        /// as many entries as GridentColors.
        /// </summary>
        static System.Drawing.Drawing2D.LinearGradientBrush Trans_Grident(System.Drawing.RectangleF DrawArea, BD_FillSetting FillData)
        {
            System.Drawing.Drawing2D.LinearGradientBrush lnd = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.RectangleF((float)DrawArea.X, (float)DrawArea.Y, (float)DrawArea.Width, (float)DrawArea.Height), System.Drawing.Color.Black, System.Drawing.Color.Black, 360F);
            if (FillData.GridentColors.Length != 0)
            {
                // The blend has two more slots than there are colors: the first and last colors
                // are repeated at positions 0 and 1 so the gradient covers the whole range.
                // Example: colors [A,B] with points [0.3,0.7] give colors [A,A,B,B] at positions
                // [0,0.3,0.7,1].
                ColorBlend blend = new ColorBlend();
                int length = (FillData.GridentColors.Length + 2);
                blend.Colors = new System.Drawing.Color[length];
                blend.Positions = new float[length];
                blend.Positions[0] = 0f;
                blend.Colors[0] = FillData.GridentColors[0];
                for (int i = 1; i < (FillData.GridentColors.Length + 1); i++)
                {
                    blend.Colors[i] = FillData.GridentColors[i - 1];
                    blend.Positions[i] = (float)(FillData.GridentPoints[i - 1] * 1);
                }

                blend.Positions[blend.Positions.Length - 1] = 1f;
                blend.Colors[blend.Colors.Length - 1] = FillData.GridentColors[FillData.GridentColors.Length - 1];
                lnd.InterpolationColors = blend;
            }
            return lnd;
        }

        /// <summary>
        /// Casts the stored hatch type's integer value directly to HatchStyle and pairs it with the
        /// stored fore and back colors.
        /// </summary>
        static System.Drawing.Drawing2D.HatchBrush Trans_Pattern(System.Drawing.RectangleF DrawArea, BD_FillSetting FillData)
        {
            HatchBrush hatch;
            hatch = new HatchBrush((HatchStyle)ExtensionObject.ToInteger(FillData.Pattern.HatchType), FillData.Pattern.ForeColor, FillData.Pattern.BackColor);
            return hatch;
        }
        /// <summary>
        /// Loads the fill image once per path and orientation, returns the cached bitmap on later
        /// calls, and returns null when the file does not exist. Because the rotation and flip are
        /// applied to the bitmap itself at load time, the cache key appends the flip value to the
        /// path, so each orientation gets its own entry.
        /// </summary>
        static System.Drawing.Image Trans_Image(ItemPaintArgs paint, System.Drawing.RectangleF DrawArea, BD_FillSetting FillData, BD_AngleInfo AngleInfo)
        {
            string Path = FillData.ResourcePath;
            Bitmap img = null;
            if (File.FileExist(Path, true))
            {
                RotateFlipType Flip = ImageTrans(paint.DrawType, AngleInfo);
                string Key = Path + "@" + ExtensionObject.ToInteger(Flip).ToString();
                if (!ALLBitmap.ContainsKey(Key))
                {
                    img = (Bitmap)System.Drawing.Image.FromFile(Path, true);
                    img.RotateFlip(Flip);
                    ALLBitmap.Add(Key, img);
                }
                else
                {
                    img = ALLBitmap[Key];
                }
            }

            return img;
        }
        /// <summary>
        /// Same caching as Trans_Image, but keyed by path alone because metafiles are never flipped
        /// here; returns null for a missing file.
        /// </summary>
        static System.Drawing.Imaging.Metafile Trans_EMF(System.Drawing.RectangleF DrawArea, BD_FillSetting FillData)
        {
            string Path = FillData.ResourcePath;
            System.Drawing.Imaging.Metafile img = null;
            if (!File.FileExist(Path, true))
                return img;
            if (!ALLEMF.ContainsKey(Path))
            {
                img = new System.Drawing.Imaging.Metafile(Path);
                ALLEMF.Add(Path, img);
            }
            else
            {
                img = ALLEMF[Path];
            }

            return img;
        }
        /// <summary>
        /// Chooses the rotation and flip to apply to a bitmap for GDI so that it matches the item's
        /// angle and mirror scale. Only exact angles of 0, 90, 180 or 270 with scales of exactly 1
        /// or -1 are mapped; anything else, or an unused or null angle, gives no change. Example:
        /// 90 degrees with ScaleX -1 and ScaleY 1 gives Rotate90FlipX.
        /// </summary>
        static System.Drawing.RotateFlipType ImageTrans(BDEditorDrawTypes DrawType, BD_AngleInfo AngleInfo)
        {
            RotateFlipType Flip = RotateFlipType.RotateNoneFlipNone;

            switch (DrawType)
            {
                //WPF 에서는 이미지 뒤집기를 자동으로 함 여기에 다시 뒤집으면 이상해짐 따라서 무조건 None  
                case BDEditorDrawTypes.WPF:
                    Flip = RotateFlipType.RotateNoneFlipNone;
                    break;
                case BDEditorDrawTypes.GDI:
                    if (AngleInfo != null && AngleInfo.Used)
                    {
                        if (AngleInfo.Angle == 0)
                        {
                            if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.RotateNoneFlipNone;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.RotateNoneFlipX;
                            }
                            else if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.Rotate180FlipX;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.Rotate180FlipNone;
                            }
                        }
                        else if (AngleInfo.Angle == 90)
                        {
                            if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.Rotate90FlipNone;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.Rotate90FlipX;
                            }
                            else if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.Rotate270FlipX;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.Rotate270FlipNone;
                            }
                        }
                        else if (AngleInfo.Angle == 180)
                        {
                            if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.Rotate180FlipNone;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.Rotate180FlipX;
                            }
                            else if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.RotateNoneFlipX;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.RotateNoneFlipNone;
                            }
                        }
                        else if (AngleInfo.Angle == 270)
                        {
                            if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.Rotate270FlipNone;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == 1)
                            {
                                Flip = RotateFlipType.Rotate270FlipX;
                            }
                            else if (AngleInfo.ScaleX == 1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.Rotate90FlipX;
                            }
                            else if (AngleInfo.ScaleX == -1 && AngleInfo.ScaleY == -1)
                            {
                                Flip = RotateFlipType.Rotate90FlipNone;
                            }
                        }
                    }
                    else
                    {
                        Flip = RotateFlipType.RotateNoneFlipNone;
                    }
                    break;

            }
            return Flip;
        }


        #region PointTrans / PointTransDouble / PointTransRect 
        /// <summary>
        /// Returns the union of the layer bounds of every item that has a "GraphicLayer" property
        /// holding a BD_GraphicsLayer; other items are skipped. When no item qualifies, the
        /// starting MaxValue and MinValue extremes are what reach the Rect constructor.
        /// </summary>
        public static Rect GetObjectsBoundRect(List<EditorCommStruct> items)
        {
            double x = double.MaxValue;
            double y = double.MaxValue;
            double x1 = double.MinValue;
            double y1 = double.MinValue;

            foreach (EditorCommStruct ecs in items)
            {
                TextBoxExSimple t = ecs.GetProperty("GraphicLayer");
                if (t == null)
                    continue;
                BD_GraphicsLayer gl = ecs[t.Field] as BD_GraphicsLayer;
                if (gl == null) continue;
                Rect value = System_Drawing.PointTransRect(gl.Point);
                x = Math.Min(value.TopLeft.X, x);
                y = Math.Min(value.TopLeft.Y, y);
                x1 = Math.Max(value.BottomRight.X, x1);
                y1 = Math.Max(value.BottomRight.Y, y1);
            }

            return new Rect(new System.Windows.Point(x, y), new System.Windows.Point(x1, y1));
        }

        /// <summary>
        /// Reads a flat list three values per point and keeps the first two as X and Y, ignoring
        /// the third. Example: [1,2,0,3,4,0] gives (1,2) and (3,4).
        /// </summary>
        public static HwCommList<System.Windows.Point> PointTrans(this HwCommList<double> items)
        {
            HwCommList<System.Windows.Point> r = new HwCommList<System.Windows.Point>(null);
            for (int i = 0; i < items.Count; i += 3)
            {
                if ((i / 3) == items.Count)
                    break;
                System.Windows.Point p = new System.Windows.Point();
                p.X = items[i];
                p.Y = items[i + 1];
                r.Add(p);
            }
            return r;
        }
        /// <summary>
        /// Inverse of PointTrans: each point becomes X, Y and a 0 third value, matching the
        /// three-value stride the readers expect.
        /// </summary>
        public static HwCommList<double> PointTransDoubles(this HwCommList<System.Windows.Point> items)
        {
            HwCommList<double> r = new HwCommList<double>(null);
            foreach(var item in items)
            {
                r.Add(item.X);
                r.Add(item.Y);
                r.Add(0);
            }
            return r;
        }
        /// <summary>
        /// Same three-value stride as PointTrans, but it produces single-precision GDI points.
        /// </summary>
        public static HwCommList<System.Drawing.PointF> PointFTrans(HwCommList<double> items)
        {
            HwCommList<System.Drawing.PointF> r = new HwCommList<System.Drawing.PointF>(null);
            for (int i = 0; i < items.Count; i += 3)
            {
                if ((i / 3) == items.Count)
                    break;
                System.Drawing.PointF p = new System.Drawing.PointF();
                p.X = (float)items[i];
                p.Y = (float)items[i + 1];
                r.Add(p);
            }
            return r;
        }

        /// <summary>
        /// Exactly two points are treated as opposite corners; Rect normalizes them, so their order
        /// does not matter. With any other count, the box is the minimum and maximum over all
        /// points.
        /// </summary>
        public static Rect PointTransRect(this HwCommList<double> items)
        {
            Rect Box = new Rect();
            HwCommList<System.Windows.Point> p = PointTrans(items);
            if (p.Count == 2)
            {
                Box = new Rect(p[0], p[1]);
                return Box;
            }

            double x = double.MaxValue;
            double y = double.MaxValue;
            double x1 = double.MinValue;
            double y1 = double.MinValue;

            for (int i = 0; i < p.Count; i++)
            {
                x = Math.Min(p[i].X, x);
                y = Math.Min(p[i].Y, y);
                x1 = Math.Max(p[i].X, x1);
                y1 = Math.Max(p[i].Y, y1);
            }


            Box = new Rect(new System.Windows.Point(x, y), new System.Windows.Point(x1, y1));
            return Box;
        }

        /// <summary>
        /// Same rules as PointTransRect, with the result converted to a single-precision GDI
        /// rectangle.
        /// </summary>
        public static System.Drawing.RectangleF PointTransRectF(this HwCommList<double> items)
        {
            System.Drawing.RectangleF Box = new System.Drawing.RectangleF();
            HwCommList<System.Windows.Point> p = PointTrans(items);
            if (p.Count == 2)
            {
                Rect rr = new Rect(p[0], p[1]);
                Box = new System.Drawing.RectangleF((float)rr.X, (float)rr.Y, (float)rr.Width, (float)rr.Height);
                return Box;
            }

            double x = double.MaxValue;
            double y = double.MaxValue;
            double x1 = double.MinValue;
            double y1 = double.MinValue;

            for (int i = 0; i < p.Count; i++)
            {
                x = Math.Min(p[i].X, x);
                y = Math.Min(p[i].Y, y);
                x1 = Math.Max(p[i].X, x1);
                y1 = Math.Max(p[i].Y, y1);
            }

            var rect = new Rect(new System.Windows.Point(x, y), new System.Windows.Point(x1, y1));
            Box = new System.Drawing.RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
            return Box;
        }

        /// <summary>
        /// Writes each point as X, Y and a 0 third value in the flat three-value layout.
        /// </summary>
        public static HwCommList<double> PointTrans(this HwCommList<System.Windows.Point> items)
        {
            HwCommList<double> r = new HwCommList<double>(null);
            foreach(var item in items)
            {
                r.Add(item.X);
                r.Add(item.Y);
                r.Add(0);
            }
            return r;
        }
        #endregion

        #region 해상도로 인한 Point 이동 설정
        /// <summary>
        /// Rescales the points in place by the ratio of the previous size to the current size,
        /// separately on each axis. Example: previous width 1920 and current width 960 give a
        /// factor of 2, so X=100 becomes 200.
        /// </summary>
        public static void ScreenSizeChangeTransPoint(System.Windows.Size CurrentSize, System.Windows.Size PreSize, ref HwCommList<System.Windows.Point> item)
        {
            HwCommList<System.Windows.Point> r = new HwCommList<System.Windows.Point>(null);
            double adjustWidth = PreSize.Width / CurrentSize.Width;
            double adjustHeith = PreSize.Height / CurrentSize.Height;

            for (int i = 0; i < item.Count; i++)
                item[i] = new System.Windows.Point(item[i].X * adjustWidth, item[i].Y * adjustHeith);
        }
        #endregion
    }
}
