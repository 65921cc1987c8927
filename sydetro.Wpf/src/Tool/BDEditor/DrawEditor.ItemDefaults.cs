/*
 * Gives a drawing item its starting look and data settings, picked by the item's exact runtime
 * type. init_ObjectData reads the runtime type of Value once and walks a chain of type
 * comparisons. The one matching branch replaces nested setting objects (strokes, fills, text
 * styles, keys, scales, axes, rulers and number formats) with new instances holding fixed values.
 * The item is changed in place and nothing is returned. Any member a branch writes is overwritten,
 * and any member it skips keeps its current value. Branches that reach into GraphicLayer fill in
 * its children but never create GraphicLayer itself, so it must already exist on the item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using HelixToolkit.Wpf;
using sydetro.Type;
using System.Windows.Shell;
using Application = System.Windows.Application;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : UserControl
    {
        /// <summary>
        /// Picks one branch by comparing Value's runtime type with == against each listed type.
        /// Because it does not use `is`, a subclass of a listed type matches no branch and comes
        /// back untouched, and so does any type that is not listed. A null Value throws
        /// NullReferenceException at GetType before any branch runs. Every branch assigns new
        /// objects. Calling this on an item that is already styled therefore throws away the
        /// earlier settings of every member that branch touches. PData is not read by any branch.
        /// </summary>
        private void init_ObjectData(BD_Project PData, EditorCommStruct Value)
        {
            // The runtime type is fetched once and compared in every test below. The branches are
            // mutually exclusive exact matches, so the order of the else-if chain cannot change
            // which branch runs.
            System.Type instType;
            instType = Value.GetType();

            // Plain line item. Both end-point markers and the stroke get fresh settings, and
            // Common is replaced. GraphicLayer itself is read but never assigned, so it must
            // already exist on the item.
            if (instType == typeof(BD_DrawLine))
            {
                // The type test above guarantees the cast succeeds.
                BD_DrawLine value = (BD_DrawLine)Value;

                // Only PointColor is written on each marker. Every other marker property keeps
                // whatever BD_PointSetting's constructor gives it. The end marker below is a
                // separate instance built the same way.
                value.GraphicLayer.StartPointShape = new BD_PointSetting();
                value.GraphicLayer.StartPointShape.PointColor =  System.Drawing.Color.Black;

                value.GraphicLayer.EndPointShape = new BD_PointSetting();
                value.GraphicLayer.EndPointShape.PointColor =  System.Drawing.Color.Black;

                // The stroke values used throughout this method appear here first: enabled,
                // thickness 1, black, solid. The other branches that carry a stroke or outline
                // repeat these four values, except the screen switch, which turns its outlines
                // off. Changing the standard stroke therefore means editing every copy.
                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                // Common is replaced with a new BD_Common, which discards any script or condition
                // data the item carried before. Its contents are left to the constructor.
                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof(BD_DrawMultiLine))
            {
                // The multi-segment line gets exactly the same defaults as the single line. The
                // two blocks are independent copies, so the two item types stay alike only if both
                // are edited together.
                BD_DrawMultiLine value = (BD_DrawMultiLine)Value;

                // As with the single line, the start and end markers are separate objects, and
                // each has only its colour set to Black.
                value.GraphicLayer.StartPointShape = new BD_PointSetting();
                value.GraphicLayer.StartPointShape.PointColor =  System.Drawing.Color.Black;

                value.GraphicLayer.EndPointShape = new BD_PointSetting();
                value.GraphicLayer.EndPointShape.PointColor =  System.Drawing.Color.Black;

                // This stroke uses FigureLine, as the single line does. The closed shapes further
                // down split their styling between OutLine or FigureLine and a fill.
                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                // Resetting Common here leaves the multi-line with no script entry added. Only the
                // number display adds a template right after replacing Common.
                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof(BD_DrawRect))
            {
                // Rectangle item. It has no end markers; it gets a solid fill and a border held in
                // OutLine rather than FigureLine.
                BD_DrawRect value = (BD_DrawRect)Value;

                // Only FillMode is set, to SolidFill. The fill colour is not assigned and stays at
                // BD_FillSetting's constructor value. The bar, pie and point-bar branches set
                // FillColor explicitly instead.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;

                // OutLine and FigureLine are different members of the graphic layer. The rectangle
                // puts its border in OutLine, while the polygon, circle, chord, arc and fan
                // branches write FigureLine.
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof(BD_DrawRoundRectangle))
            {
                // The rounded rectangle is set up exactly like the rectangle. No corner radius or
                // similar value is written, so any such property keeps what BD_DrawRoundRectangle
                // starts with.
                BD_DrawRoundRectangle value = (BD_DrawRoundRectangle)Value;

                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;

                // The border block matches the rectangle's line for line. It gets its own
                // BD_LineSetting, so the two item types never share a stroke object.
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof(BD_DrawPolygon))
            {
                // Polygon item. The stroke goes to FigureLine and a solid fill to FigureFill, the
                // pairing the circle and fan also use. Here the stroke is written before the fill,
                // the reverse of the rectangle.
                BD_DrawPolygon value = (BD_DrawPolygon)Value;

                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                // FigureFill again gets only SolidFill, with the colour left to the constructor.
                // FillColor is only written in the bar graph, pie graph and screen switch
                // branches.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof (BD_DrawCircle))
            {
                // Circle item, configured identically to the polygon: a FigureLine stroke, a
                // SolidFill FigureFill and a new Common.
                BD_DrawCircle value = (BD_DrawCircle)Value;

                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                // The circle's fill is a fresh BD_FillSetting, so a colour chosen later for one
                // circle does not leak into other items built by this method.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof (BD_DrawText))
            {
                // Text box item. It enables a static character layer with full font settings, then
                // adds an outline and a solid Background. Char, Data and Display are each created
                // before their members are written.
                BD_DrawText value = (BD_DrawText)Value;

                value.GraphicLayer.Char = new BD_CharSetting();
                value.GraphicLayer.Char.UseChar = true;
                value.GraphicLayer.Char.Data = new BD_CharData();
                // Data.DataType is Static and UseChar is true above. No text content is assigned
                // here, so the item starts with whatever BD_CharData holds after construction.
                value.GraphicLayer.Char.Data.DataType = BD_CharDataType.Static;

                value.GraphicLayer.Char.Display = new BD_CharDisplay();
                // Margin is a four-element list built by the collection initializer. All four
                // entries are zero, so which entry maps to which side does not matter for this
                // default.
                value.GraphicLayer.Char.Display.Margin = new HwCommList<double>
                {
                    0,
                    0,
                    0,
                    0
                };
                // Size 10.0 is the body text size. The ruler labels elsewhere in this method use
                // 8.0, and the range bar's axis and cursor labels use 6.0.
                value.GraphicLayer.Char.Display.FontSizes = 10.0;
                // Every text style in this method writes this same font-name string. Switching the
                // house font means replacing each occurrence, because no shared constant is used.
                value.GraphicLayer.Char.Display.FontName = "나눔고딕";
                // Transparent has alpha 0, so the character box adds no colour of its own over the
                // Background fill set further down. Only ForeColor draws visibly.
                value.GraphicLayer.Char.Display.BackColor =  System.Drawing.Color.Transparent;
                value.GraphicLayer.Char.Display.ForeColor =  System.Drawing.Color.Black;
                // Both alignments are Center. BD_HAlign and BD_VAlign are separate enums for the
                // horizontal and vertical settings.
                value.GraphicLayer.Char.Display.HorizontalAlign = BD_HAlign.Center;
                value.GraphicLayer.Char.Display.VertialAlign = BD_VAlign.Center;

                // The text box border is a normal outline, same values as the rectangle. It is
                // independent of the character layer's own BackColor.
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;

                // The text box fills Background rather than FigureFill. Only SolidFill is chosen,
                // so the colour is whatever BD_FillSetting's constructor gives.
                value.GraphicLayer.Background = new BD_FillSetting();
                value.GraphicLayer.Background.FillMode = BD_FillMode.SolidFill;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof (BD_DrawChord))
            {
                // Chord item. It gets a FigureLine stroke and a FigureFill, but unlike the
                // polygon, circle and fan, the fill's FillMode is never assigned.
                BD_DrawChord value = (BD_DrawChord)Value;

                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                // The chord's FigureFill is created bare. Mode and colour both come from
                // BD_FillSetting's constructor.
                value.GraphicLayer.FigureFill = new BD_FillSetting();

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof (BD_DrawArc))
            {
                // Arc item, stroke only. No FigureFill is created or cleared, so whatever fill
                // object the arc already had stays in place.
                BD_DrawArc value = (BD_DrawArc)Value;

                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof(BD_DrawCustom))
            {
                // A custom drawing stops the chain here and nothing is written. It keeps the state
                // its constructor gave it, including any GraphicLayer settings.
                BD_DrawCustom value = (BD_DrawCustom)Value;
            }
            else if (instType == typeof(BD_DrawFan))
            {
                // Fan item, configured like the circle: FigureLine stroke, SolidFill FigureFill
                // and a new Common.
                BD_DrawFan value = (BD_DrawFan)Value;

                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                value.GraphicLayer.FigureFill = new BD_FillSetting();
                // The fill mode is written the same way as the polygon's and circle's. Only the
                // spacing differs.
                value.GraphicLayer.FigureFill.FillMode= BD_FillMode.SolidFill;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof(BD_DrawImage))
            {
                // Image item. It gets a stroke plus a FigureFill whose mode is Image. No image
                // source is assigned in this method.
                BD_DrawImage value = (BD_DrawImage)Value;

                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness = 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                value.GraphicLayer.FigureFill = new BD_FillSetting();
                // BD_FillMode.Image is also used by the animation and rotating-animation branches
                // below. Here only the mode is set.
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.Image;

                value.GraphicLayer.Common = new BD_Common();
            }
            else if (instType == typeof(BD_NumberDisplay))
            {
                // Number display. It binds a DB-typed key, draws an outline, replaces Common and
                // seeds it with a script template. It then sets a numeric format and separate
                // styles for the number text and the unit text.
                BD_NumberDisplay value = (BD_NumberDisplay)Value;

                // The key is typed DB but Key is the empty string. The item carries a key type and
                // no key name until one is entered.
                value.KeyInfo = new BD_Keyinfo();
                value.KeyInfo.KeyType = BD_KeyTypes.DB;
                value.KeyInfo.Key = "";

                // The outline uses the standard stroke. No fill is created here, so any existing
                // FigureFill or Background on the item is kept.
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle= BD_LineDashTypes.Solid;

                // Common is replaced first, and the template below is then added to the new
                // object's Datas. Calling this method again on the same item therefore discards
                // the earlier entry along with the old Common instead of piling up copies. The Add
                // call relies on BD_Common's constructor supplying a non-null Datas list.
                value.GraphicLayer.Common = new BD_Common();
                // UsedCondition is written false, the only Common flag this method sets. The bar,
                // panel and pie branches add templates without touching it.
                value.GraphicLayer.Common.UsedCondition = false;
                // The template is three lines built with AppendLine, so ScriptInfo has three lines
                // each ending in Environment.NewLine. All three start with //, so as JScript the
                // text is comments only.
                var Script_SB = new StringBuilder();

                Script_SB.AppendLine("// [Value] : Key Value Data ");
                Script_SB.AppendLine("// Example)");
                // The example line shows the [Value] placeholder on both sides. With a key value
                // of 8 it would compute (8 * 100) / 2 = 800 / 2 = 400. Because the line is
                // commented out, it is only a hint.
                Script_SB.AppendLine("// [Value] = ([Value] * 100) / 2;");
                // Each script entry is JScript with a root RuleEngineGroup. Only DisplayName and
                // ConditionAndOr (AND) are set on the group; the same initializer recurs in the
                // bar, panel and pie branches.
                value.GraphicLayer.Common.Datas.Add(new BD_ScriptCommon()
                {
                    Type = BD_ScriptLanguage.JScript,
                    ScriptInfo = Script_SB.ToString(),
                    RuleInfo = new RuleEngineGroup { DisplayName = "root", ConditionAndOr = ConditionOperation.AND }
                });


                // The item's number format: NUMERIC display, UpCount and DownCount 1, exponent
                // counts 1, no zero fill, no comma grouping, and UsedSystemSetting false. Every
                // ruler NumberFormat in this method repeats these eight writes.
                value.Format = new BD_NumberFormat();
                value.Format.UsedSystemSetting = false;
                value.Format.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Format.UpCount = 1;
                value.Format.DownCount = 1;
                value.Format.UsedFillZero = false;
                value.Format.UsedComma = false;
                value.Format.Exp_DownCount = 1;
                value.Format.Exp_UpCount = 1;

                // The number and unit text each get their own BD_CharDisplay, with only FontSizes
                // set to 10. Their font name, colours and alignment are left to the constructor,
                // unlike the fully specified text box style.
                value.NumberChar = new BD_CharDisplay();
                value.NumberChar.FontSizes = 10;
                value.UnitChar = new BD_CharDisplay();
                value.UnitChar.FontSizes = 10;
                // UnitMargin is a fixed 3. It is not derived from the font sizes above, so
                // enlarging the text does not widen it.
                value.UnitMargin = 3;
                // Iteration is a new BD_Iteration with no members written. Any previous iteration
                // settings on the item are discarded.
                value.Iteration = new BD_Iteration();
            }
            else if (instType == typeof(BD_DateTime))
            {
                // Date-time item. Its value type is DateTime; it gets an unset key, a bare text
                // style, a solid background and an outline. GraphicLayer.Common is not replaced in
                // this branch.
                BD_DateTime value = (BD_DateTime)Value;

                value.ValueType = BD_DateTimeValueTypes.DateTime;
                // KeyInfo is created without KeyType or Key, so both keep BD_Keyinfo's constructor
                // values. The number display and bar graph set DB explicitly.
                value.KeyInfo = new BD_Keyinfo();

                // Char is a bare BD_CharDisplay with no font, size or colour written. The text
                // box, by contrast, fills in every display field.
                value.Char= new BD_CharDisplay();
                // The background is solid with the constructor colour, and the outline that
                // follows is the standard stroke.
                value.GraphicLayer.Background = new BD_FillSetting();
                value.GraphicLayer.Background.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
                // DateTimeDisplay is new with no fields written. The trend graph, point bar and
                // range bar choose explicit time and date layouts instead.
                value.DateTimeDisplay = new BD_DateTimeDisplayInfo();
            }
            else if (instType == typeof(BD_RectBarGraph))
            {
                // Bar graph, the largest branch. It sets a gradation bar fill, a solid background
                // and a script template, then a DB key, bar directions and a 0 to 10 scale. It
                // finishes with two complete axes, each holding large and small rulers for X and
                // Y. Most ruler blocks differ only in alignment and text placement.
                BD_RectBarGraph value = (BD_RectBarGraph)Value;

                // The bar uses FixedGradationFill with FillColor Black. The background below is
                // SolidFill and also Black; both colours are written explicitly.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.FixedGradationFill;
                value.GraphicLayer.FigureFill.FillColor =  System.Drawing.Color.Black;

                value.GraphicLayer.Background = new BD_FillSetting();
                value.GraphicLayer.Background.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.Background.FillColor =  System.Drawing.Color.Black;

                // Common is not replaced in this branch, so the template is appended to the Common
                // already on the item, which must be non-null with a Datas list. Each call of this
                // method on the same bar graph makes another Datas.Add.
                var Script_SB = new StringBuilder();

                Script_SB.AppendLine("// [Value] : Key Value Data ");
                Script_SB.AppendLine("// Example)");
                Script_SB.AppendLine("// [Value] = ([Value] * 100) / 2;");
                value.GraphicLayer.Common.Datas.Add(new BD_ScriptCommon()
                {
                    Type = BD_ScriptLanguage.JScript,
                    ScriptInfo = Script_SB.ToString(),
                    RuleInfo = new RuleEngineGroup { DisplayName = "root", ConditionAndOr = ConditionOperation.AND }
                });

                // The key is DB-typed with an empty name, matching the number display's binding.
                value.KeyInfo = new BD_Keyinfo();
                value.KeyInfo.KeyType = BD_KeyTypes.DB;
                value.KeyInfo.Key = "";

                // Direct is BOTTOM. VertiDataDirect is typed by BD_BarHori and HoriDataDirect by
                // BD_BarVerti, so each property's value comes from the opposite-named enum.
                value.Direct = BD_BarDirect.BOTTOM;
                value.VertiDataDirect= BD_BarHori.Right;
                value.HoriDataDirect = BD_BarVerti.Top;

                // The value scale is User type from 0.0 to 10.0, a span of 10. The pie, panel,
                // polar and radar branches use Auto with 0 to 100 instead.
                value.Scale = new BD_AxisScale();
                value.Scale.ScaleType = BD_AxisScaleTypes.User;
                value.Scale.Min = 0.0;
                value.Scale.Max = 10.0;

                // VertiAxis gets its own XScale and YScale. Both are User type with Unit 10.0 and
                // UserRate 10.0, and both have UsedUnit false.
                value.VertiAxis = new BD_AxisInfo();
                value.VertiAxis.XScale = new BD_AxisScale();
                value.VertiAxis.XScale.ScaleType = BD_AxisScaleTypes.User;
                value.VertiAxis.XScale.UsedUnit = false;
                value.VertiAxis.XScale.Unit = 10.0;
                value.VertiAxis.XScale.UserRate = 10.0;

                value.VertiAxis.YScale = new BD_AxisScale();
                value.VertiAxis.YScale.ScaleType = BD_AxisScaleTypes.User;
                value.VertiAxis.YScale.UsedUnit = false;
                value.VertiAxis.YScale.Unit = 10.0;
                value.VertiAxis.YScale.UserRate = 10.0;

                // Large X ruler of the vertical axis: 10 marks of length 5.0, width 1.0, solid
                // black, with 8-point left-aligned, vertically centred labels. RulerXAlign takes a
                // BD_VAlign value and RulerYAlign a BD_HAlign value, again cross-named.
                value.VertiAxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.VertiAxis.XLargeRuler.isRulerShow = true;
                value.VertiAxis.XLargeRuler.RulerCount = 10;
                value.VertiAxis.XLargeRuler.RulerLength = 5.0;
                value.VertiAxis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.VertiAxis.XLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.VertiAxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.VertiAxis.XLargeRuler.RulerWidth = 1.0;
                value.VertiAxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.VertiAxis.XLargeRuler.isText = true;
                value.VertiAxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.VertiAxis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.VertiAxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.VertiAxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.VertiAxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.VertiAxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                // The snap grid is off, but its width, colour and dash style are still written.
                // Flipping isRulerSnapGrid alone produces a 1.0 black solid grid.
                value.VertiAxis.XLargeRuler.isRulerSnapGrid = false;
                value.VertiAxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.VertiAxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.VertiAxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                // Each ruler gets its own BD_NumberFormat with the same eight values as the number
                // display's format. They are separate objects, so editing one ruler's format
                // leaves the others alone.
                value.VertiAxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.VertiAxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.VertiAxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.VertiAxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.VertiAxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.VertiAxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.VertiAxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.VertiAxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.VertiAxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                // Small X ruler: 4 marks of length 3.0, with isText false where the large ruler
                // has true. Its TextStyle and NumberFormat are still fully built.
                value.VertiAxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.VertiAxis.XSmallRuler.isRulerShow = true;
                value.VertiAxis.XSmallRuler.RulerCount = 4;
                value.VertiAxis.XSmallRuler.RulerLength = 3.0;
                value.VertiAxis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.VertiAxis.XSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.VertiAxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.VertiAxis.XSmallRuler.RulerWidth = 1.0;
                value.VertiAxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.VertiAxis.XSmallRuler.isText = false;
                value.VertiAxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.VertiAxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.VertiAxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.VertiAxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.VertiAxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.VertiAxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.VertiAxis.XSmallRuler.isRulerSnapGrid = false;
                value.VertiAxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.VertiAxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.VertiAxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.VertiAxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.VertiAxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.VertiAxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.VertiAxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.VertiAxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.VertiAxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.VertiAxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.VertiAxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.VertiAxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                // The Y rulers here set only RulerYAlign (Right) and leave RulerXAlign at its
                // constructor value, whereas the X rulers above set both. Their label text is
                // right-aligned to match.
                value.VertiAxis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.VertiAxis.YLargeRuler.isRulerShow = true;
                value.VertiAxis.YLargeRuler.RulerCount = 10;
                value.VertiAxis.YLargeRuler.RulerLength = 5.0;
                value.VertiAxis.YLargeRuler.RulerYAlign = BD_HAlign.Right;
                value.VertiAxis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.VertiAxis.YLargeRuler.RulerWidth = 1.0;
                value.VertiAxis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.VertiAxis.YLargeRuler.isText = true;
                value.VertiAxis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.VertiAxis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.VertiAxis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.VertiAxis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.VertiAxis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.VertiAxis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.VertiAxis.YLargeRuler.isRulerSnapGrid = false;
                value.VertiAxis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.VertiAxis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.VertiAxis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.VertiAxis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.VertiAxis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.VertiAxis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.VertiAxis.YLargeRuler.NumberFormat.UpCount = 1;
                value.VertiAxis.YLargeRuler.NumberFormat.DownCount = 1;
                value.VertiAxis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.VertiAxis.YLargeRuler.NumberFormat.UsedComma = false;
                value.VertiAxis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.VertiAxis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                // The small Y ruler mirrors the large one at 4 marks of length 3.0, with text off
                // and the same right alignment.
                value.VertiAxis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.VertiAxis.YSmallRuler.isRulerShow = true;
                value.VertiAxis.YSmallRuler.RulerCount = 4;
                value.VertiAxis.YSmallRuler.RulerLength = 3.0;
                value.VertiAxis.YSmallRuler.RulerYAlign = BD_HAlign.Right;
                value.VertiAxis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.VertiAxis.YSmallRuler.RulerWidth = 1.0;
                value.VertiAxis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.VertiAxis.YSmallRuler.isText = false;
                value.VertiAxis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.VertiAxis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.VertiAxis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.VertiAxis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.VertiAxis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.VertiAxis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.VertiAxis.YSmallRuler.isRulerSnapGrid = false;
                value.VertiAxis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.VertiAxis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.VertiAxis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.VertiAxis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.VertiAxis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.VertiAxis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.VertiAxis.YSmallRuler.NumberFormat.UpCount = 1;
                value.VertiAxis.YSmallRuler.NumberFormat.DownCount = 1;
                value.VertiAxis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.VertiAxis.YSmallRuler.NumberFormat.UsedComma = false;
                value.VertiAxis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.VertiAxis.YSmallRuler.NumberFormat.Exp_UpCount = 1;


                // HoriAxis copies VertiAxis's two scale blocks value for value but changes every
                // ruler's alignment. Its X rulers point Top, and its labels are centred.
                value.HoriAxis = new BD_AxisInfo();
                value.HoriAxis.XScale = new BD_AxisScale();
                value.HoriAxis.XScale.ScaleType = BD_AxisScaleTypes.User;
                value.HoriAxis.XScale.UsedUnit = false;
                value.HoriAxis.XScale.Unit = 10.0;
                value.HoriAxis.XScale.UserRate = 10.0;

                value.HoriAxis.YScale = new BD_AxisScale();
                value.HoriAxis.YScale.ScaleType = BD_AxisScaleTypes.User;
                value.HoriAxis.YScale.UsedUnit = false;
                value.HoriAxis.YScale.Unit = 10.0;
                value.HoriAxis.YScale.UserRate = 10.0;

                // Horizontal-axis large X ruler: only RulerXAlign (Top) is set, with labels
                // centred and aligned Top. RulerYAlign keeps its constructor value.
                value.HoriAxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.HoriAxis.XLargeRuler.isRulerShow = true;
                value.HoriAxis.XLargeRuler.RulerCount = 10;
                value.HoriAxis.XLargeRuler.RulerLength = 5.0;
                value.HoriAxis.XLargeRuler.RulerXAlign = BD_VAlign.Top;
                value.HoriAxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.HoriAxis.XLargeRuler.RulerWidth = 1.0;
                value.HoriAxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.XLargeRuler.isText = true;
                value.HoriAxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.HoriAxis.XLargeRuler.TextStyle.FontSizes = 8.0;
                value.HoriAxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.HoriAxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.HoriAxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.HoriAxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Top;
                value.HoriAxis.XLargeRuler.isRulerSnapGrid = false;
                value.HoriAxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.HoriAxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.HoriAxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.HoriAxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.HoriAxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.HoriAxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.HoriAxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.HoriAxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.HoriAxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.HoriAxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.HoriAxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                // The small X ruler of the horizontal axis matches the large one's Top alignment
                // with 4 marks, and its text is off.
                value.HoriAxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.HoriAxis.XSmallRuler.isRulerShow = true;
                value.HoriAxis.XSmallRuler.RulerCount = 4;
                value.HoriAxis.XSmallRuler.RulerLength = 3.0;
                value.HoriAxis.XSmallRuler.RulerXAlign = BD_VAlign.Top;
                value.HoriAxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.HoriAxis.XSmallRuler.RulerWidth = 1.0;
                value.HoriAxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.XSmallRuler.isText = false;
                value.HoriAxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.HoriAxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.HoriAxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.HoriAxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.HoriAxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.HoriAxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Top;
                value.HoriAxis.XSmallRuler.isRulerSnapGrid = false;
                value.HoriAxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.HoriAxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.HoriAxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.HoriAxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.HoriAxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.HoriAxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.HoriAxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.HoriAxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.HoriAxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.HoriAxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.HoriAxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                // The horizontal axis's large Y ruler sets RulerXAlign Bottom, while its small Y
                // ruler sets RulerYAlign Left instead. The two Y rulers of this axis therefore
                // write different alignment members.
                value.HoriAxis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.HoriAxis.YLargeRuler.isRulerShow = true;
                value.HoriAxis.YLargeRuler.RulerCount = 10;
                value.HoriAxis.YLargeRuler.RulerLength = 5.0;
                value.HoriAxis.YLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.HoriAxis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.HoriAxis.YLargeRuler.RulerWidth = 1.0;
                value.HoriAxis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.YLargeRuler.isText = true;
                value.HoriAxis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.HoriAxis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.HoriAxis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.HoriAxis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.HoriAxis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.HoriAxis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.HoriAxis.YLargeRuler.isRulerSnapGrid = false;
                value.HoriAxis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.HoriAxis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.HoriAxis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.HoriAxis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.HoriAxis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.HoriAxis.YLargeRuler.NumberFormat.UpCount = 1;
                value.HoriAxis.YLargeRuler.NumberFormat.DownCount = 1;
                value.HoriAxis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.HoriAxis.YLargeRuler.NumberFormat.UsedComma = false;
                value.HoriAxis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.HoriAxis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                // Small Y ruler on the horizontal axis: RulerYAlign Left only, text off, with
                // centred bottom-aligned label style. This ends the bar graph's 8-ruler setup.
                value.HoriAxis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.HoriAxis.YSmallRuler.isRulerShow = true;
                value.HoriAxis.YSmallRuler.RulerCount = 4;
                value.HoriAxis.YSmallRuler.RulerLength = 3.0;
                value.HoriAxis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.HoriAxis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.HoriAxis.YSmallRuler.RulerWidth = 1.0;
                value.HoriAxis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.YSmallRuler.isText = false;
                value.HoriAxis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.HoriAxis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.HoriAxis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.HoriAxis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.HoriAxis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.HoriAxis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.HoriAxis.YSmallRuler.isRulerSnapGrid = false;
                value.HoriAxis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.HoriAxis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.HoriAxis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.HoriAxis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.HoriAxis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.HoriAxis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.HoriAxis.YSmallRuler.NumberFormat.UpCount = 1;
                value.HoriAxis.YSmallRuler.NumberFormat.DownCount = 1;
                value.HoriAxis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.HoriAxis.YSmallRuler.NumberFormat.UsedComma = false;
                value.HoriAxis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.HoriAxis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
            }
            else if (instType == typeof (BD_LineGraph))
            {
                // Line graph. One Axis with X and Y scales, large rulers of 5 marks and small
                // rulers of 4, then a solid fill and outline. The orbit, time-base XY and XY graph
                // branches reuse this axis layout unchanged.
                BD_LineGraph value = (BD_LineGraph)Value;
                value.Axis = new BD_AxisInfo();
                // ScaleType is not written on either scale, so it stays at BD_AxisScale's
                // constructor value. UsedUnit is false and Unit is 10. The time-base and spectrum
                // graphs set X to Auto explicitly.
                value.Axis.XScale = new BD_AxisScale();
                value.Axis.XScale.UsedUnit = false;
                value.Axis.XScale.Unit = 10;

                // The large X ruler has 5 marks where the bar graph has 10. Its labels are centred
                // horizontally and aligned Bottom, with RulerXAlign Bottom and no RulerYAlign.
                value.Axis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.XLargeRuler.isRulerShow = true;
                value.Axis.XLargeRuler.RulerCount = 5;
                value.Axis.XLargeRuler.RulerLength = 5.0;
                value.Axis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerWidth = 1.0;
                value.Axis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.isText = true;
                value.Axis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Axis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.isRulerSnapGrid = false;
                value.Axis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                // The small X ruler has 4 marks of length 3.0 with text off. The large and small
                // rulers share alignment so their marks sit on the same edge.
                value.Axis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.XSmallRuler.isRulerShow = true;
                value.Axis.XSmallRuler.RulerCount = 4;
                value.Axis.XSmallRuler.RulerLength = 3.0;
                value.Axis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerWidth = 1.0;
                value.Axis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.isText = false;
                value.Axis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.isRulerSnapGrid = false;
                value.Axis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                // The Y scale is built the same bare way as X: UsedUnit false, Unit 10, no
                // ScaleType.
                value.Axis.YScale = new BD_AxisScale();
                value.Axis.YScale.UsedUnit = false;
                value.Axis.YScale.Unit = 10;

                // The Y rulers sit Left with left-aligned, vertically centred labels. As in the
                // bar graph, only RulerYAlign is written on Y rulers.
                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                value.Axis.YSmallRuler.RulerCount = 4;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;

                // The graph body gets a solid fill and the standard outline. Common is neither
                // replaced nor given a script template, unlike the bar, panel and pie graphs.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
            }
            else if (instType == typeof (BD_TimeBaseGraph))
            {
                // Time-base graph. Fixed numeric settings come first, then an Axis laid out like
                // the line graph's, except that the X scale is Auto.
                BD_TimeBaseGraph value = (BD_TimeBaseGraph)Value;
                // These ten values are independent literals written one after another. None is
                // computed from another here, so changing RPM does not update SampleRev, MaxFreq
                // or XRange.
                value.RPM = 3600;
                value.SampleRev = 128;
                value.Rev = 1;
                value.MaxFreq = 1600;
                value.nX = 1;
                value.amp = 4;
                value.XRange = 60;
                value.SensorRev = 8;
                // SensorRevColor is Red and Angle starts at 0.0. Neither is read back within this
                // method.
                value.SensorRevColor =  System.Drawing.Color.Red;
                value.Angle = 0.0;

                // Axis is replaced wholesale. Any scale or ruler the item had before is dropped,
                // and not merged with the new values.
                value.Axis = new BD_AxisInfo();

                value.Axis.XScale = new BD_AxisScale();
                // The X scale is Auto while the Y scale below has no ScaleType written. So only X
                // is guaranteed to be Auto after this branch.
                value.Axis.XScale.ScaleType = BD_AxisScaleTypes.Auto;
                value.Axis.XScale.UsedUnit = false;
                value.Axis.XScale.Unit = 10;

                // X rulers are 5 large and 4 small marks aligned Bottom, the same values as the
                // line graph.
                value.Axis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.XLargeRuler.isRulerShow = true;
                value.Axis.XLargeRuler.RulerCount = 5;
                value.Axis.XLargeRuler.RulerLength = 5.0;
                value.Axis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerWidth = 1.0;
                value.Axis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.isText = true;
                value.Axis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Axis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.isRulerSnapGrid = false;
                value.Axis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.XSmallRuler.isRulerShow = true;
                value.Axis.XSmallRuler.RulerCount = 4;
                value.Axis.XSmallRuler.RulerLength = 3.0;
                value.Axis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerWidth = 1.0;
                value.Axis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.isText = false;
                value.Axis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.isRulerSnapGrid = false;
                value.Axis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YScale = new BD_AxisScale();
                value.Axis.YScale.UsedUnit = false;
                value.Axis.YScale.Unit = 10;

                // Y rulers are aligned Left with left-aligned, vertically centred 8-point labels,
                // matching the line graph.
                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                value.Axis.YSmallRuler.RulerCount = 4;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
                // Fill and outline are identical to the line graph's, written straight after the
                // last ruler with no blank line.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
            }
            else if (instType == typeof (BD_SpectrumGraph))
            {
                // Spectrum graph. A BD_SpectrumInfo holds the FFT settings, followed by the
                // time-base graph's axis layout (X Auto) and the usual fill and outline.
                BD_SpectrumGraph value = (BD_SpectrumGraph)Value;
                // These calculation settings match the 3D graph's Calculinfo further down value
                // for value. The 3D graph additionally creates RPMKey, so the two blocks must be
                // edited together to stay alike.
                value.Calculinfo = new BD_SpectrumInfo();
                // The data type is FloatData, AmpSize 4, SampleRev 128, Rev 1, isBoiler false and
                // the window Hamming. These are plain literals, none derived from another.
                value.Calculinfo.DataTypes = BD_WaveFFTDataType.FloatData;
                value.Calculinfo.MaxFreq = 3200;
                value.Calculinfo.AmpSize = 4;
                value.Calculinfo.SampleRev = 128;
                value.Calculinfo.Rev = 1;
                value.Calculinfo.isBoiler = false;
                value.Calculinfo.FFTWindowType = BD_FFTWindowType.Hamming;
                value.Calculinfo.FFTScale = 0.000244170427;
                // AsyncFFT_Size is 4096, a power of two (2^12). AsyncFMax and AsyncLine are each
                // written as 3200, the same number as MaxFreq, but as separate literals rather
                // than copied from it.
                value.Calculinfo.AsyncFMax = 3200;
                value.Calculinfo.AsyncLine = 3200;
                value.Calculinfo.AsyncFFT_Size = 4096;

                // The spectrum Axis repeats the time-base graph's scale and ruler values. Only the
                // X scale is marked Auto.
                value.Axis = new BD_AxisInfo();
                value.Axis.XScale = new BD_AxisScale();
                value.Axis.XScale.ScaleType = BD_AxisScaleTypes.Auto;
                value.Axis.XScale.UsedUnit = false;
                value.Axis.XScale.Unit = 10;

                value.Axis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.XLargeRuler.isRulerShow = true;
                value.Axis.XLargeRuler.RulerCount = 5;
                value.Axis.XLargeRuler.RulerLength = 5.0;
                value.Axis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerWidth = 1.0;
                value.Axis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.isText = true;
                value.Axis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Axis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.isRulerSnapGrid = false;
                value.Axis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.XSmallRuler.isRulerShow = true;
                value.Axis.XSmallRuler.RulerCount = 4;
                value.Axis.XSmallRuler.RulerLength = 3.0;
                value.Axis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerWidth = 1.0;
                value.Axis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.isText = false;
                value.Axis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.isRulerSnapGrid = false;
                value.Axis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YScale = new BD_AxisScale();
                value.Axis.YScale.UsedUnit = false;
                value.Axis.YScale.Unit = 10;

                // Y rulers: 5 large marks of length 5.0 and 4 small of 3.0, aligned Left, with
                // only the large ones labelled.
                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                value.Axis.YSmallRuler.RulerCount = 4;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
            }
            else if (instType == typeof (BD_TrendGraph))
            {

                // Trend graph. It sets a time-of-day display, then two complete axes, Yaxis and
                // Xaxis, each with its own X and Y scales and four rulers, then a solid fill and
                // outline.
                BD_TrendGraph value = (BD_TrendGraph)Value;
                // DateTimeDisplay uses the TIM type with zero fill, HH_MM_SS times and YYYY_MM_DD
                // dates. The point and range bars below use MM_DD_YYYY and also set isDay.
                value.DateTimeDisplay = new BD_DateTimeDisplayInfo();
                value.DateTimeDisplay.DateTimeType = BD_DisplayDateTimeType.TIM;
                value.DateTimeDisplay.isZeroFill = true;
                value.DateTimeDisplay.DisplayTimeType = BD_DisplayTimeType.HH_MM_SS;
                value.DateTimeDisplay.DisplayDateType = BD_DisplayDateType.YYYY_MM_DD;


                // On Yaxis every ruler is positioned with RulerYAlign only: the X rulers Left and
                // the Y rulers Right. No RulerXAlign is written on any Yaxis ruler.
                value.Yaxis = new BD_AxisInfo();
                value.Yaxis.XScale = new BD_AxisScale();
                value.Yaxis.XScale.UsedUnit = false;
                value.Yaxis.XScale.Unit = 10;

                // Yaxis large X ruler: 5 marks, labels left-aligned and vertically centred, snap
                // grid off.
                value.Yaxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.XLargeRuler.isRulerShow = true;
                value.Yaxis.XLargeRuler.RulerCount = 5;
                value.Yaxis.XLargeRuler.RulerLength = 5.0;
                value.Yaxis.XLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Yaxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.XLargeRuler.RulerWidth = 1.0;
                value.Yaxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XLargeRuler.isText = true;
                value.Yaxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.XLargeRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Yaxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.XLargeRuler.isRulerSnapGrid = false;
                value.Yaxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Yaxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.XSmallRuler.isRulerShow = true;
                value.Yaxis.XSmallRuler.RulerCount = 4;
                value.Yaxis.XSmallRuler.RulerLength = 3.0;
                value.Yaxis.XSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Yaxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.RulerWidth = 1.0;
                value.Yaxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XSmallRuler.isText = false;
                value.Yaxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Yaxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.XSmallRuler.isRulerSnapGrid = false;
                value.Yaxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Yaxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.YScale = new BD_AxisScale();
                value.Yaxis.YScale.UsedUnit = false;
                value.Yaxis.YScale.Unit = 10;

                // The Yaxis Y rulers are aligned Right with right-aligned labels. They are the
                // mirror of its X rulers on the left.
                value.Yaxis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.YLargeRuler.isRulerShow = true;
                value.Yaxis.YLargeRuler.RulerCount = 5;
                value.Yaxis.YLargeRuler.RulerLength = 5.0;
                value.Yaxis.YLargeRuler.RulerYAlign = BD_HAlign.Right;
                value.Yaxis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.YLargeRuler.RulerWidth = 1.0;
                value.Yaxis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YLargeRuler.isText = true;
                value.Yaxis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.Yaxis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.YLargeRuler.isRulerSnapGrid = false;
                value.Yaxis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Yaxis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.YSmallRuler.isRulerShow = true;
                value.Yaxis.YSmallRuler.RulerCount = 4;
                value.Yaxis.YSmallRuler.RulerLength = 3.0;
                value.Yaxis.YSmallRuler.RulerYAlign = BD_HAlign.Right;
                value.Yaxis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.RulerWidth = 1.0;
                value.Yaxis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YSmallRuler.isText = false;
                value.Yaxis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.Yaxis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.YSmallRuler.isRulerSnapGrid = false;
                value.Yaxis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Yaxis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.Exp_UpCount = 1;

                // Xaxis positions its X rulers with RulerXAlign Bottom and has only 3 large marks
                // instead of 5. Its Y rulers sit Left with left-aligned labels.
                value.Xaxis = new BD_AxisInfo();
                value.Xaxis.XScale = new BD_AxisScale();
                value.Xaxis.XScale.UsedUnit = false;
                value.Xaxis.XScale.Unit = 10;

                // With RulerCount 3 the large X marks are sparser than on any Cartesian graph
                // above. The small ruler keeps 4.
                value.Xaxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.XLargeRuler.isRulerShow = true;
                value.Xaxis.XLargeRuler.RulerCount = 3;
                value.Xaxis.XLargeRuler.RulerLength = 5.0;
                value.Xaxis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Xaxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.XLargeRuler.RulerWidth = 1.0;
                value.Xaxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XLargeRuler.isText = true;
                value.Xaxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Xaxis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Xaxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Xaxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Xaxis.XLargeRuler.isRulerSnapGrid = false;
                value.Xaxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Xaxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Xaxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Xaxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Xaxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.XSmallRuler.isRulerShow = true;
                value.Xaxis.XSmallRuler.RulerCount = 4;
                value.Xaxis.XSmallRuler.RulerLength = 3.0;
                value.Xaxis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Xaxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.XSmallRuler.RulerWidth = 1.0;
                value.Xaxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XSmallRuler.isText = false;
                value.Xaxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Xaxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Xaxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Xaxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Xaxis.XSmallRuler.isRulerSnapGrid = false;
                value.Xaxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Xaxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Xaxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Xaxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                // The Xaxis Y scale and rulers take the same values as the line graph's Y side.
                value.Xaxis.YScale = new BD_AxisScale();
                value.Xaxis.YScale.UsedUnit = false;
                value.Xaxis.YScale.Unit = 10;

                value.Xaxis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.YLargeRuler.isRulerShow = true;
                value.Xaxis.YLargeRuler.RulerCount = 5;
                value.Xaxis.YLargeRuler.RulerLength = 5.0;
                value.Xaxis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Xaxis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.YLargeRuler.RulerWidth = 1.0;
                value.Xaxis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.YLargeRuler.isText = true;
                value.Xaxis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Xaxis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Xaxis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Xaxis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Xaxis.YLargeRuler.isRulerSnapGrid = false;
                value.Xaxis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Xaxis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Xaxis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Xaxis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Xaxis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Xaxis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Xaxis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.YSmallRuler.isRulerShow = true;
                value.Xaxis.YSmallRuler.RulerCount = 4;
                value.Xaxis.YSmallRuler.RulerLength = 3.0;
                value.Xaxis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Xaxis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.YSmallRuler.RulerWidth = 1.0;
                value.Xaxis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.YSmallRuler.isText = false;
                value.Xaxis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Xaxis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Xaxis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Xaxis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Xaxis.YSmallRuler.isRulerSnapGrid = false;
                value.Xaxis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Xaxis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Xaxis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Xaxis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Xaxis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Xaxis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
                // The trend graph body gets the standard solid fill and outline. Common is left
                // alone.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
            }
            else if (instType == typeof (BD_OrbitGraph))
            {
                // Orbit graph. It sets separate X and Y key bindings, the line graph's axis
                // layout, and a solid fill with outline.
                BD_OrbitGraph value = (BD_OrbitGraph)Value;

                // KeyinfoX and KeyinfoY are distinct new objects with no members set. Binding one
                // leaves the other unbound.
                value.KeyinfoX = new BD_Keyinfo();
                value.KeyinfoY = new BD_Keyinfo();

                // Axis is new, and its scales follow with no ScaleType, UsedUnit false and Unit
                // 10, as in the line graph.
                value.Axis = new BD_AxisInfo();

                value.Axis.XScale = new BD_AxisScale();
                value.Axis.XScale.UsedUnit = false;
                value.Axis.XScale.Unit = 10;

                // The X rulers are the line graph's 5 large and 4 small marks at the bottom. The
                // snap grid stays off here, unlike the shaft centre line branch.
                value.Axis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.XLargeRuler.isRulerShow = true;
                value.Axis.XLargeRuler.RulerCount = 5;
                value.Axis.XLargeRuler.RulerLength = 5.0;
                value.Axis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerWidth = 1.0;
                value.Axis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.isText = true;
                value.Axis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Axis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.isRulerSnapGrid = false;
                value.Axis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.XSmallRuler.isRulerShow = true;
                value.Axis.XSmallRuler.RulerCount = 4;
                value.Axis.XSmallRuler.RulerLength = 3.0;
                value.Axis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerWidth = 1.0;
                value.Axis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.isText = false;
                value.Axis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.isRulerSnapGrid = false;
                value.Axis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YScale = new BD_AxisScale();
                value.Axis.YScale.UsedUnit = false;
                value.Axis.YScale.Unit = 10;

                // Y rulers are on the Left. This is the same four-ruler set the time-base XY and
                // XY graph branches copy below.
                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                value.Axis.YSmallRuler.RulerCount = 4;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
                // The orbit's fill and outline use the standard values.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
            }
            else if(instType == typeof(BD_TimebaseXYGraph))
            {
                // The time-base XY graph is set up exactly like the orbit graph: two bare keys,
                // one Axis with 5/4 rulers, and a solid fill with outline.
                BD_TimebaseXYGraph value = (BD_TimebaseXYGraph)Value;

                value.KeyinfoX = new BD_Keyinfo();
                value.KeyinfoY = new BD_Keyinfo();

                // Axis is replaced entirely, so any axis customisation made before this call is
                // lost.
                value.Axis = new BD_AxisInfo();

                value.Axis.XScale = new BD_AxisScale();
                value.Axis.XScale.UsedUnit = false;
                value.Axis.XScale.Unit = 10;

                // The X ruler block matches the orbit's line for line, including the snap grid
                // being off.
                value.Axis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.XLargeRuler.isRulerShow = true;
                value.Axis.XLargeRuler.RulerCount = 5;
                value.Axis.XLargeRuler.RulerLength = 5.0;
                value.Axis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerWidth = 1.0;
                value.Axis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.isText = true;
                value.Axis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Axis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.isRulerSnapGrid = false;
                value.Axis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.XSmallRuler.isRulerShow = true;
                value.Axis.XSmallRuler.RulerCount = 4;
                value.Axis.XSmallRuler.RulerLength = 3.0;
                value.Axis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerWidth = 1.0;
                value.Axis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.isText = false;
                value.Axis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.isRulerSnapGrid = false;
                value.Axis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YScale = new BD_AxisScale();
                value.Axis.YScale.UsedUnit = false;
                value.Axis.YScale.Unit = 10;

                // The Y rulers are aligned Left with 5 large and 4 small marks.
                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                value.Axis.YSmallRuler.RulerCount = 4;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
                // Fill and outline use the standard values.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle= BD_LineDashTypes.Solid;
            }
            else if (instType == typeof (BD_XYGraph))
            {
                // The XY graph is a third copy of the orbit layout. The orbit, time-base XY and XY
                // branches differ only in the item type they fill.
                BD_XYGraph value = (BD_XYGraph)Value;

                // The two keys are created bare, leaving KeyType and Key at BD_Keyinfo's
                // constructor values.
                value.KeyinfoX = new BD_Keyinfo();
                value.KeyinfoY = new BD_Keyinfo();

                value.Axis = new BD_AxisInfo();

                value.Axis.XScale = new BD_AxisScale();
                value.Axis.XScale.UsedUnit = false;
                value.Axis.XScale.Unit = 10;

                // Large X ruler: 5 marks, bottom aligned, labelled, snap grid off.
                value.Axis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.XLargeRuler.isRulerShow = true;
                value.Axis.XLargeRuler.RulerCount = 5;
                value.Axis.XLargeRuler.RulerLength = 5.0;
                value.Axis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerWidth = 1.0;
                value.Axis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.isText = true;
                value.Axis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Axis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.isRulerSnapGrid = false;
                value.Axis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.XSmallRuler.isRulerShow = true;
                value.Axis.XSmallRuler.RulerCount = 4;
                value.Axis.XSmallRuler.RulerLength = 3.0;
                value.Axis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerWidth = 1.0;
                value.Axis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.isText = false;
                value.Axis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.isRulerSnapGrid = false;
                value.Axis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YScale = new BD_AxisScale();
                value.Axis.YScale.UsedUnit = false;
                value.Axis.YScale.Unit = 10;

                // Y rulers sit Left, the same as the orbit graph.
                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                value.Axis.YSmallRuler.RulerCount = 4;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
                // Fill and outline use the standard values.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle= BD_LineDashTypes.Solid;
            }
            else if(instType == typeof(BD_ShaftCenterLine))
            {
                // Shaft centre line. It uses orbit-style keys and axis, but every ruler turns its
                // snap grid on in Gray Dash at width 1.0. A separate boundary line style is added
                // after the outline.
                BD_ShaftCenterLine value = (BD_ShaftCenterLine)Value;

                value.KeyinfoX = new BD_Keyinfo();
                value.KeyinfoY = new BD_Keyinfo();

                value.Axis = new BD_AxisInfo();

                value.Axis.XScale = new BD_AxisScale();
                value.Axis.XScale.UsedUnit = false;
                value.Axis.XScale.Unit = 10;

                value.Axis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.XLargeRuler.isRulerShow = true;
                value.Axis.XLargeRuler.RulerCount = 5;
                value.Axis.XLargeRuler.RulerLength = 5.0;
                value.Axis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.RulerWidth = 1.0;
                value.Axis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XLargeRuler.isText = true;
                value.Axis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Axis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                // isRulerSnapGrid is true with Gray and Dash. This is the only axis in the method
                // where all four rulers enable the grid; the other XY-style graphs leave it off.
                value.Axis.XLargeRuler.isRulerSnapGrid = true;
                value.Axis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                value.Axis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Dash;
                value.Axis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.XSmallRuler.isRulerShow = true;
                value.Axis.XSmallRuler.RulerCount = 4;
                value.Axis.XSmallRuler.RulerLength = 3.0;
                value.Axis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Axis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.RulerWidth = 1.0;
                value.Axis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.XSmallRuler.isText = false;
                value.Axis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Axis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                // The small X ruler also draws a grid, so grid lines appear at both the 5 large
                // and the 4 small mark positions of the X ruler settings.
                value.Axis.XSmallRuler.isRulerSnapGrid = true;
                value.Axis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                value.Axis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Dash;
                value.Axis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YScale = new BD_AxisScale();
                value.Axis.YScale.UsedUnit = false;
                value.Axis.YScale.Unit = 10;

                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                // The large Y ruler enables its grid with the same Gray Dash style as the X
                // rulers.
                value.Axis.YLargeRuler.isRulerSnapGrid = true;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Dash;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                value.Axis.YSmallRuler.RulerCount = 4;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                // The small Y ruler completes the four-way grid in the same style.
                value.Axis.YSmallRuler.isRulerSnapGrid = true;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Dash;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
                // The body fill and outline are the standard ones. They are independent of the
                // boundary style below.
                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;

                // BoundariStyle is its own BD_LineSetting, not shared with OutLine. It carries the
                // same enabled, black, solid, thickness-1 values, written in a different order.
                value.BoundariStyle = new BD_LineSetting();
                value.BoundariStyle.LineUse = true;
                value.BoundariStyle.LineColor =  System.Drawing.Color.Black;
                value.BoundariStyle.LineDashStyle = BD_LineDashTypes.Solid;
                value.BoundariStyle.LineThickness = 1;

            }
            else if (instType == typeof(BD_3DGraph))
            {
                // 3D graph. It sets a data key, FFT settings matching the spectrum graph plus an
                // RPM key, a user RPM scale, and fresh ruler and log info for three axes. No
                // GraphicLayer member is touched in this branch.
                BD_3DGraph value = (BD_3DGraph)Value;

                value.Keyinfo = new BD_Keyinfo();
                value.Calculinfo = new BD_SpectrumInfo();
                value.Calculinfo.DataTypes = BD_WaveFFTDataType.FloatData;
                // RPMKey is only created in this branch. The spectrum graph's Calculinfo leaves it
                // as BD_SpectrumInfo's constructor sets it.
                value.Calculinfo.RPMKey = new BD_Keyinfo();
                value.Calculinfo.MaxFreq = 3200;
                value.Calculinfo.AmpSize = 4;
                value.Calculinfo.SampleRev = 128;
                value.Calculinfo.Rev = 1;
                value.Calculinfo.isBoiler = false;
                value.Calculinfo.FFTWindowType = BD_FFTWindowType.Hamming;
                value.Calculinfo.FFTScale = 0.000244170427;
                value.Calculinfo.AsyncFMax = 3200;
                value.Calculinfo.AsyncLine = 3200;
                value.Calculinfo.AsyncFFT_Size = 4096;

                // RpmScale is User type spanning 0 to 4000. The value scales in the pie, panel,
                // polar and radar branches are Auto instead.
                value.RpmScale = new BD_AxisScale();
                value.RpmScale.ScaleType = BD_AxisScaleTypes.User;
                value.RpmScale.Min = 0;
                value.RpmScale.Max = 4000;

                // Xinfo, Yinfo, Zinfo and Log are new objects with no members written. Their
                // layout comes entirely from their constructors.
                value.Xinfo = new BD_3DGraphRulerInfo();
                value.Yinfo = new BD_3DGraphRulerInfo();
                value.Zinfo = new BD_3DGraphRulerInfo();
                value.Log = new BD_3DLogInfo();
            }
            else if (instType == typeof (BD_PannelGraph))
            {
                // Panel gauge. It sets a solid fill and a script template appended to the existing
                // Common, then a key, ruler text style, Auto 0 to 100 scale, triangle-arrow needle
                // and a bare number format.
                BD_PannelGraph value = (BD_PannelGraph)Value;

                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.SolidFill;

                // As in the bar graph, Common is not replaced. The item must already have a Common
                // with a Datas list, and each call of this method appends another template entry.
                var Script_SB = new StringBuilder();

                Script_SB.AppendLine("// [Value] : Key Value Data ");
                Script_SB.AppendLine("// Example)");
                Script_SB.AppendLine("// [Value] = ([Value] * 100) / 2;");
                value.GraphicLayer.Common.Datas.Add(new BD_ScriptCommon()
                {
                    Type = BD_ScriptLanguage.JScript,
                    ScriptInfo = Script_SB.ToString(),
                    RuleInfo = new RuleEngineGroup { DisplayName = "root", ConditionAndOr = ConditionOperation.AND }
                });

                // KeyInfo is created bare, with no DB type, unlike the bar graph's key.
                value.KeyInfo = new BD_Keyinfo();

                // RulerChar gets the text box's style: zero margins, size 10, transparent back,
                // black fore, centred both ways. The same block recurs in the pie, polar and radar
                // branches.
                value.RulerInfo = new BD_PiePanelRuler();
                value.RulerInfo.RulerChar = new BD_CharDisplay();
                value.RulerInfo.RulerChar.Margin = new HwCommList<double>
                {
                    0,
                    0,
                    0,
                    0
                };
                value.RulerInfo.RulerChar.FontSizes = 10.0;
                value.RulerInfo.RulerChar.FontName = "나눔고딕";
                value.RulerInfo.RulerChar.BackColor =  System.Drawing.Color.Transparent;
                value.RulerInfo.RulerChar.ForeColor =  System.Drawing.Color.Black;
                value.RulerInfo.RulerChar.HorizontalAlign = BD_HAlign.Center;
                value.RulerInfo.RulerChar.VertialAlign = BD_VAlign.Center;

                // The scale is Auto, and Min 0 and Max 100 are still written, a span of 100.
                value.Scale = new BD_AxisScale();
                value.Scale.ScaleType = BD_AxisScaleTypes.Auto;
                value.Scale.Min = 0;
                value.Scale.Max = 100;

                // NiddleShape picks TriangleArrows, and NiddleInfo is a new object with nothing
                // set.
                value.NiddleShape = BD_NiddleShape.TriangleArrows;
                value.NiddleInfo = new BD_NiddleInfo();

                // Format is created with no members written. The polar and radar formats, by
                // contrast, set NUMERIC and DownCount 0.
                value.Format = new BD_NumberFormat();
            }
            else if (instType == typeof (BD_PieGraph))
            {
                // Pie graph. It follows the panel gauge closely but uses a gradation fill over a
                // White background and has no needle. Its key member is named Keyinfo rather than
                // KeyInfo.
                BD_PieGraph value = (BD_PieGraph)Value;

                value.GraphicLayer.FigureFill = new BD_FillSetting();
                // FixedGradationFill Black over a SolidFill White background. The bar graph uses
                // the same fill over a Black background.
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.FixedGradationFill;
                value.GraphicLayer.FigureFill.FillColor =  System.Drawing.Color.Black;

                value.GraphicLayer.Background = new BD_FillSetting();
                value.GraphicLayer.Background.FillMode = BD_FillMode.SolidFill;
                value.GraphicLayer.Background.FillColor =  System.Drawing.Color.White;

                var Script_SB = new StringBuilder();

                Script_SB.AppendLine("// [Value] : Key Value Data ");
                Script_SB.AppendLine("// Example)");
                Script_SB.AppendLine("// [Value] = ([Value] * 100) / 2;");
                // The template is appended to the item's existing Common, with the same
                // precondition and repeat-call behaviour as the panel gauge.
                value.GraphicLayer.Common.Datas.Add(new BD_ScriptCommon()
                {
                    Type = BD_ScriptLanguage.JScript,
                    ScriptInfo = Script_SB.ToString(),
                    RuleInfo = new RuleEngineGroup { DisplayName = "root", ConditionAndOr = ConditionOperation.AND }
                });

                value.Keyinfo = new BD_Keyinfo();

                value.RulerInfo = new BD_PiePanelRuler();
                value.RulerInfo.RulerChar = new BD_CharDisplay();
                value.RulerInfo.RulerChar.Margin = new HwCommList<double>
                {
                    0,
                    0,
                    0,
                    0
                };
                value.RulerInfo.RulerChar.FontSizes = 10.0;
                value.RulerInfo.RulerChar.FontName = "나눔고딕";
                value.RulerInfo.RulerChar.BackColor =  System.Drawing.Color.Transparent;
                value.RulerInfo.RulerChar.ForeColor =  System.Drawing.Color.Black;
                value.RulerInfo.RulerChar.HorizontalAlign = BD_HAlign.Center;
                value.RulerInfo.RulerChar.VertialAlign = BD_VAlign.Center;

                // The pie's scale is Auto 0 to 100, identical to the panel gauge's, with no needle
                // settings.
                value.Scale = new BD_AxisScale();
                value.Scale.ScaleType = BD_AxisScaleTypes.Auto;
                value.Scale.Min = 0;
                value.Scale.Max = 100;

                value.Format = new BD_NumberFormat();
            }
            else if (instType == typeof(BD_TextDisplay))
            {
                // Text display and image display items match their branches and receive no
                // defaults. Each keeps the state its constructor gave it.
                BD_TextDisplay value = (BD_TextDisplay)Value;
            }
            else if (instType == typeof(BD_ImageDisplay))
            {
                BD_ImageDisplay value = (BD_ImageDisplay)Value;
            }
            else if (instType == typeof(BD_PolarGraph))
            {
                // Polar graph. It sets separate value and phase keys, amplitude and phase ranges
                // with area colours, the shared ruler text style, an Auto 0 to 100 scale and a
                // whole-number format. Its Axis has only Y rulers.
                BD_PolarGraph value = (BD_PolarGraph)Value;

                value.Keyinfo_Value = new BD_Keyinfo();
                value.Keyinfo_Phase = new BD_Keyinfo();

                // UsedArea is false while the ranges are still filled: amplitude 0 to 5 (span 5)
                // and phase 0 to 90 (span 90).
                value.UsedArea = false;
                value.AmpStart = 0;
                value.AmpEnd = 5;

                value.PhaseStart = 0;
                value.PhaseEnd = 90;

                // AreaColor is YellowGreen and NotAreaColor Red. They are written even though
                // UsedArea starts false.
                value.AreaColor = System.Drawing.Color.YellowGreen;
                value.NotAreaColor = System.Drawing.Color.Red;

                value.RulerInfo = new BD_PiePanelRuler();
                value.RulerInfo.RulerChar = new BD_CharDisplay();
                value.RulerInfo.RulerChar.Margin = new HwCommList<double>
                {
                    0,
                    0,
                    0,
                    0
                };
                value.RulerInfo.RulerChar.FontSizes = 10.0;
                value.RulerInfo.RulerChar.FontName = "나눔고딕";
                value.RulerInfo.RulerChar.BackColor =  System.Drawing.Color.Transparent;
                value.RulerInfo.RulerChar.ForeColor =  System.Drawing.Color.Black;
                value.RulerInfo.RulerChar.HorizontalAlign = BD_HAlign.Center;
                value.RulerInfo.RulerChar.VertialAlign = BD_VAlign.Center;

                value.Scale = new BD_AxisScale();
                value.Scale.ScaleType = BD_AxisScaleTypes.Auto;
                value.Scale.Min = 0;
                value.Scale.Max = 100;

                // The item format sets NUMERIC with DownCount 0 and leaves UpCount and the other
                // fields to the constructor. The ruler formats below keep DownCount 1.
                value.Format = new BD_NumberFormat();
                value.Format.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Format.DownCount = 0;

                // ShowAmpRuler is true, and the Axis built next supplies only the Y rulers for it.
                value.ShowAmpRuler = true;

                // Only YLargeRuler and YSmallRuler are assigned on this Axis. Its scales and X
                // rulers keep BD_AxisInfo's constructor values.
                value.Axis = new BD_AxisInfo();

                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                // The small ruler count here is 1, against 4 on the Cartesian graphs. The large
                // ruler keeps 5.
                value.Axis.YSmallRuler.RulerCount = 1;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
            }
            else if (instType == typeof (BD_RadarGraph))
            {
                // Radar graph. It sets the value stroke and fill colours, then the polar graph's
                // ruler text, Auto scale, whole-number format and Y-only axis, without keys or
                // area settings.
                BD_RadarGraph value = (BD_RadarGraph)Value;

                value.ValueColor =  System.Drawing.Color.Black;
                value.ValueFillColor =  System.Drawing.Color.Blue;
                // ValueThickness is the float 1.1f, the only non-integer stroke width in this
                // method. Elsewhere LineThickness is 1 and RulerWidth is 1.0.
                value.ValueThickness = 1.1f;

                value.RulerInfo = new BD_PiePanelRuler();
                value.RulerInfo.RulerChar = new BD_CharDisplay();
                value.RulerInfo.RulerChar.Margin = new HwCommList<double>
                {
                    0,
                    0,
                    0,
                    0
                };
                value.RulerInfo.RulerChar.FontSizes = 10.0;
                value.RulerInfo.RulerChar.FontName = "나눔고딕";
                value.RulerInfo.RulerChar.BackColor =  System.Drawing.Color.Transparent;
                value.RulerInfo.RulerChar.ForeColor =  System.Drawing.Color.Black;
                value.RulerInfo.RulerChar.HorizontalAlign = BD_HAlign.Center;
                value.RulerInfo.RulerChar.VertialAlign = BD_VAlign.Center;

                // The scale, format and ShowAmpRuler values repeat the polar graph's exactly.
                value.Scale = new BD_AxisScale();
                value.Scale.ScaleType = BD_AxisScaleTypes.Auto;
                value.Scale.Min = 0;
                value.Scale.Max = 100;

                value.Format = new BD_NumberFormat();
                value.Format.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Format.DownCount = 0;

                value.ShowAmpRuler = true;

                value.Axis = new BD_AxisInfo();

                value.Axis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Axis.YLargeRuler.isRulerShow = true;
                value.Axis.YLargeRuler.RulerCount = 5;
                value.Axis.YLargeRuler.RulerLength = 5.0;
                value.Axis.YLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerWidth = 1.0;
                value.Axis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.isText = true;
                value.Axis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YLargeRuler.isRulerSnapGrid = false;
                value.Axis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Axis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Axis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Axis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Axis.YSmallRuler.isRulerShow = true;
                // As in the polar graph, the small Y ruler count is 1.
                value.Axis.YSmallRuler.RulerCount = 1;
                value.Axis.YSmallRuler.RulerLength = 3.0;
                value.Axis.YSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerWidth = 1.0;
                value.Axis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.isText = false;
                value.Axis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Axis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Axis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Axis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Axis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Axis.YSmallRuler.isRulerSnapGrid = false;
                value.Axis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Axis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Axis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Axis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Axis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Axis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Axis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Axis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Axis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Axis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Axis.YSmallRuler.NumberFormat.Exp_UpCount = 1;
            }
            else if (instType == typeof(BD_Animation))
            {
                // Animation item. It gets a stroke plus an Image-mode FigureFill like the image
                // item, but Common is not replaced.
                BD_Animation value = (BD_Animation)Value;

                value.GraphicLayer.FigureLine = new BD_LineSetting();
                value.GraphicLayer.FigureLine.LineUse = true;
                value.GraphicLayer.FigureLine.LineThickness= 1;
                value.GraphicLayer.FigureLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.FigureLine.LineDashStyle = BD_LineDashTypes.Solid;

                value.GraphicLayer.FigureFill= new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.Image;

            }
            else if (instType == typeof(BD_RotateAnimation))
            {
                // Rotating animation. It gets a key plus three separate Image-mode fills,
                // Backward, Middle and Foreward, and nothing under GraphicLayer is touched.
                BD_RotateAnimation value = (BD_RotateAnimation)Value;

                // The key is bare, and each of the three fills is its own object, so they can
                // later hold different images without affecting one another.
                value.Key = new BD_Keyinfo();
                value.Backward = new BD_FillSetting();
                value.Backward.FillMode = BD_FillMode.Image;
                value.Middle = new BD_FillSetting();
                value.Middle.FillMode = BD_FillMode.Image;
                value.Foreward= new BD_FillSetting();
                value.Foreward.FillMode = BD_FillMode.Image;
            }
            else if(instType == typeof(BD_ScreenSwitch))
            {
                // Screen switch. It sets slider index 1, static white centred text, gradation
                // fills for the normal, selected, clicked and hover states, and turns every
                // outline off.
                BD_ScreenSwitch value = (BD_ScreenSwitch)Value;

                // ImageSliderIndex starts at 1 rather than 0.
                value.ImageSliderIndex = 1;
                value.GraphicLayer.Char = new BD_CharSetting();
                value.GraphicLayer.Char.UseChar = true;
                value.GraphicLayer.Char.Data =new BD_CharData();
                value.GraphicLayer.Char.Data.DataType = BD_CharDataType.Static;
                value.GraphicLayer.Char.Display = new BD_CharDisplay();
                value.GraphicLayer.Char.Display.Margin = new HwCommList<double>
                {
                    0,
                    0,
                    0,
                    0
                };
                value.GraphicLayer.Char.Display.FontSizes = 10.0;
                value.GraphicLayer.Char.Display.FontName = "나눔고딕";
                value.GraphicLayer.Char.Display.BackColor =  System.Drawing.Color.Transparent;
                // ForeColor is White here, while the text box above uses Black. The character
                // layer is otherwise identical to the text box's.
                value.GraphicLayer.Char.Display.ForeColor =  System.Drawing.Color.White;
                value.GraphicLayer.Char.Display.HorizontalAlign = BD_HAlign.Center;
                value.GraphicLayer.Char.Display.VertialAlign = BD_VAlign.Center;

                value.GraphicLayer.FigureFill = new BD_FillSetting();
                value.GraphicLayer.FigureFill.FillMode = BD_FillMode.FixedGradationFill;
                // Fill colours are hex strings passed through ExtensionDrawing.HTMLToColor. The
                // normal fill and MouseOverFill use the same string, so those two states start
                // with equal colours.
                value.GraphicLayer.FigureFill.FillColor= ExtensionDrawing.HTMLToColor("#656766");

                // Each state fill is its own BD_FillSetting. Editing the hover fill later
                // therefore does not change the normal one, even though they start equal.
                value.MouseSelectedFill = new BD_FillSetting();
                value.MouseSelectedFill.FillMode = BD_FillMode.FixedGradationFill;
                value.MouseSelectedFill.FillColor = ExtensionDrawing.HTMLToColor("#494949");


                value.MouseClickFill = new BD_FillSetting();
                value.MouseClickFill.FillMode = BD_FillMode.FixedGradationFill;
                value.MouseClickFill.FillColor = ExtensionDrawing.HTMLToColor("#838484");

                value.MouseOverFill = new BD_FillSetting();
                value.MouseOverFill.FillMode = BD_FillMode.FixedGradationFill;
                value.MouseOverFill.FillColor = ExtensionDrawing.HTMLToColor("#656766");

                // All four outlines are created with LineUse false and nothing else written.
                // Thickness, colour and dash stay at BD_LineSetting's constructor values.
                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = false;

                value.MouseSelectedOutLine = new BD_LineSetting();
                value.MouseSelectedOutLine.LineUse = false;

                value.MouseClickOutLine = new BD_LineSetting();
                value.MouseClickOutLine.LineUse = false;

                value.MouseOverOutLine = new BD_LineSetting();
                value.MouseOverOutLine.LineUse = false;

            }
            else if (instType == typeof(BD_PointBar))
            {
                // Point bar. It sets a hex background colour and a time display with day shown. It
                // builds an Xaxis holding only X rulers and no X scale, a full Yaxis with grids on
                // its large rulers, a cursor text style and cursor motion settings.
                BD_PointBar value = (BD_PointBar)Value;

                // BackColor is set through HTMLToColor, the same call the screen switch uses. The
                // range bar passes the same string.
                value.BackColor = ExtensionDrawing.HTMLToColor("#e7e7e7");

                // isDay is set true here and in the range bar only. Dates use MM_DD_YYYY, unlike
                // the trend graph's YYYY_MM_DD.
                value.DateTimeDisplay = new BD_DateTimeDisplayInfo();
                value.DateTimeDisplay.DateTimeType = BD_DisplayDateTimeType.TIM;
                value.DateTimeDisplay.isZeroFill = true;
                value.DateTimeDisplay.isDay = true;
                value.DateTimeDisplay.DisplayTimeType = BD_DisplayTimeType.HH_MM_SS;
                value.DateTimeDisplay.DisplayDateType = BD_DisplayDateType.MM_DD_YYYY;

                value.Xaxis = new BD_AxisInfo();
                // XScale is set to null, so this Xaxis carries no X scale object. Anything reading
                // Xaxis.XScale for this item has to cope with null. Its YScale and Y rulers are
                // not assigned either.
                value.Xaxis.XScale = null;

                value.Xaxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.XLargeRuler.isRulerShow = true;
                // The large X ruler has 3 marks, as on the trend graph's Xaxis, and its snap grid
                // is enabled.
                value.Xaxis.XLargeRuler.RulerCount = 3;
                value.Xaxis.XLargeRuler.RulerLength = 5.0;
                value.Xaxis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Xaxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.XLargeRuler.RulerWidth = 1.0;
                value.Xaxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XLargeRuler.isText = true;
                value.Xaxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Xaxis.XLargeRuler.TextStyle.FontSizes =8.0;
                value.Xaxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Xaxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Xaxis.XLargeRuler.isRulerSnapGrid = true;
                value.Xaxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                // The grid colour is Gray with alpha 200 out of 255, about 78% opaque, via
                // Color.FromArgb(alpha, baseColor), drawn solid. Both X rulers use it.
                value.Xaxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.FromArgb(200, System.Drawing.Color.Gray);
                value.Xaxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Xaxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Xaxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.XSmallRuler.isRulerShow = true;
                value.Xaxis.XSmallRuler.RulerCount = 4;
                value.Xaxis.XSmallRuler.RulerLength = 3.0;
                value.Xaxis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Xaxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.XSmallRuler.RulerWidth = 1.0;
                value.Xaxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XSmallRuler.isText = false;
                value.Xaxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Xaxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Xaxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Xaxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                // The small X ruler also draws the semi-transparent grid, unlike the Yaxis small
                // rulers below.
                value.Xaxis.XSmallRuler.isRulerSnapGrid = true;
                value.Xaxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Xaxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.FromArgb(200, System.Drawing.Color.Gray);
                value.Xaxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Xaxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis = new BD_AxisInfo();
                value.Yaxis.XScale = new BD_AxisScale();
                value.Yaxis.XScale.UsedUnit = false;
                value.Yaxis.XScale.Unit = 10;

                value.Yaxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.XLargeRuler.isRulerShow = true;
                value.Yaxis.XLargeRuler.RulerCount = 5;
                value.Yaxis.XLargeRuler.RulerLength = 5.0;
                value.Yaxis.XLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Yaxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.XLargeRuler.RulerWidth = 1.0;
                value.Yaxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XLargeRuler.isText = true;
                value.Yaxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.XLargeRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Yaxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                // On Yaxis the large rulers enable the snap grid in opaque Gray, solid, while the
                // small rulers keep it off. The range bar uses Dash for the same grids.
                value.Yaxis.XLargeRuler.isRulerSnapGrid = true;
                value.Yaxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                value.Yaxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Yaxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.XSmallRuler.isRulerShow = true;
                value.Yaxis.XSmallRuler.RulerCount = 4;
                value.Yaxis.XSmallRuler.RulerLength = 3.0;
                value.Yaxis.XSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Yaxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.RulerWidth = 1.0;
                value.Yaxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XSmallRuler.isText = false;
                value.Yaxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Yaxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.XSmallRuler.isRulerSnapGrid = false;
                value.Yaxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Yaxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.YScale = new BD_AxisScale();
                value.Yaxis.YScale.UsedUnit = false;
                value.Yaxis.YScale.Unit = 10;

                // The Yaxis Y rulers sit Right with right-aligned labels, mirroring the
                // Left-aligned X rulers on the same axis.
                value.Yaxis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.YLargeRuler.isRulerShow = true;
                value.Yaxis.YLargeRuler.RulerCount = 5;
                value.Yaxis.YLargeRuler.RulerLength = 5.0;
                value.Yaxis.YLargeRuler.RulerYAlign = BD_HAlign.Right;
                value.Yaxis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.YLargeRuler.RulerWidth = 1.0;
                value.Yaxis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YLargeRuler.isText = true;
                value.Yaxis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.Yaxis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.YLargeRuler.isRulerSnapGrid = true;
                value.Yaxis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                value.Yaxis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Yaxis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.YSmallRuler.isRulerShow = true;
                value.Yaxis.YSmallRuler.RulerCount = 4;
                value.Yaxis.YSmallRuler.RulerLength = 3.0;
                value.Yaxis.YSmallRuler.RulerYAlign = BD_HAlign.Right;
                value.Yaxis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.RulerWidth = 1.0;
                value.Yaxis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YSmallRuler.isText = false;
                value.Yaxis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.Yaxis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.YSmallRuler.isRulerSnapGrid = false;
                value.Yaxis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Yaxis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.Exp_UpCount = 1;

                // Cursor text: 8-point, not bold or italic, left and bottom aligned, isFull true,
                // black on transparent.
                value.CursorChar = new BD_CharDisplay();
                value.CursorChar.FontBold = false;
                value.CursorChar.FontItalic = false;
                value.CursorChar.FontName = "나눔고딕";
                value.CursorChar.FontSizes = 8.0;
                value.CursorChar.HorizontalAlign = BD_HAlign.Left;
                value.CursorChar.VertialAlign = BD_VAlign.Bottom;
                value.CursorChar.isFull = true;
                value.CursorChar.ForeColor =  System.Drawing.Color.Black;
                value.CursorChar.BackColor =  System.Drawing.Color.Transparent;

                // The cursor move type is Draw, with a unit of 1 and Point as the move unit, in
                // Purple at width 1. The range bar writes the same values except CursorMoveType.
                value.CursorMoveType = BD_CursorMoveTypes.Draw;
                value.CursorUnit = 1;
                value.CursorMoveUnit = BD_PointMoveTypes.Point;
                value.CursorColor =  System.Drawing.Color.Purple;
                value.CursorWidth = 1;
            }
            else if (instType == typeof (BD_RangeBar))
            {
                // Range bar. It follows the point bar with smaller type: 6-point X labels and
                // cursor text, cursor text vertically centred, dashed grids on the large Yaxis
                // rulers, and no CursorMoveType.
                BD_RangeBar value = (BD_RangeBar)Value;

                value.BackColor = ExtensionDrawing.HTMLToColor("#e7e7e7");

                value.DateTimeDisplay = new BD_DateTimeDisplayInfo();
                value.DateTimeDisplay.DateTimeType = BD_DisplayDateTimeType.TIM;
                value.DateTimeDisplay.isZeroFill = true;
                value.DateTimeDisplay.isDay = true;
                value.DateTimeDisplay.DisplayTimeType = BD_DisplayTimeType.HH_MM_SS;
                value.DateTimeDisplay.DisplayDateType = BD_DisplayDateType.MM_DD_YYYY;

                value.Xaxis = new BD_AxisInfo();
                // As in the point bar, XScale is null and only the X rulers are built on Xaxis.
                value.Xaxis.XScale = null;

                value.Xaxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.XLargeRuler.isRulerShow = true;
                value.Xaxis.XLargeRuler.RulerCount = 3;
                value.Xaxis.XLargeRuler.RulerLength = 5.0;
                value.Xaxis.XLargeRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Xaxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.XLargeRuler.RulerWidth = 1.0;
                value.Xaxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XLargeRuler.isText = true;
                value.Xaxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                // The large X labels are 6.0, smaller than the point bar's 8.0. The small X ruler
                // below keeps 8.0, but its text is off.
                value.Xaxis.XLargeRuler.TextStyle.FontSizes =6.0;
                value.Xaxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Xaxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Xaxis.XLargeRuler.isRulerSnapGrid = true;
                value.Xaxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Xaxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.FromArgb(200, System.Drawing.Color.Gray);
                value.Xaxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Xaxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Xaxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Xaxis.XSmallRuler.isRulerShow = true;
                value.Xaxis.XSmallRuler.RulerCount = 4;
                value.Xaxis.XSmallRuler.RulerLength = 3.0;
                value.Xaxis.XSmallRuler.RulerXAlign = BD_VAlign.Bottom;
                value.Xaxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Xaxis.XSmallRuler.RulerWidth = 1.0;
                value.Xaxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XSmallRuler.isText = false;
                value.Xaxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Xaxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Xaxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Xaxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Xaxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Center;
                value.Xaxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Bottom;
                value.Xaxis.XSmallRuler.isRulerSnapGrid = true;
                value.Xaxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Xaxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.FromArgb(200, System.Drawing.Color.Gray);
                value.Xaxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Xaxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Xaxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Xaxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Xaxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Xaxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Xaxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Xaxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis = new BD_AxisInfo();
                value.Yaxis.XScale = new BD_AxisScale();
                value.Yaxis.XScale.UsedUnit = false;
                value.Yaxis.XScale.Unit = 10;

                value.Yaxis.XLargeRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.XLargeRuler.isRulerShow = true;
                value.Yaxis.XLargeRuler.RulerCount = 5;
                value.Yaxis.XLargeRuler.RulerLength = 5.0;
                value.Yaxis.XLargeRuler.RulerYAlign = BD_HAlign.Left;
                value.Yaxis.XLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.XLargeRuler.RulerWidth = 1.0;
                value.Yaxis.XLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XLargeRuler.isText = true;
                value.Yaxis.XLargeRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.XLargeRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.XLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.XLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.XLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Yaxis.XLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.XLargeRuler.isRulerSnapGrid = true;
                value.Yaxis.XLargeRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.XLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                // Dash is used for the large-ruler grid on Yaxis where the point bar uses Solid.
                // The small rulers keep the grid off.
                value.Yaxis.XLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Dash;
                value.Yaxis.XLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.XLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.XLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.XLargeRuler.NumberFormat.UpCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.DownCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.XLargeRuler.NumberFormat.UsedComma = false;
                value.Yaxis.XLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.XLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.XSmallRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.XSmallRuler.isRulerShow = true;
                value.Yaxis.XSmallRuler.RulerCount = 4;
                value.Yaxis.XSmallRuler.RulerLength = 3.0;
                value.Yaxis.XSmallRuler.RulerYAlign = BD_HAlign.Left;
                value.Yaxis.XSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.RulerWidth = 1.0;
                value.Yaxis.XSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XSmallRuler.isText = false;
                value.Yaxis.XSmallRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.XSmallRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.XSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.XSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Left;
                value.Yaxis.XSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.XSmallRuler.isRulerSnapGrid = false;
                value.Yaxis.XSmallRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.XSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.XSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.XSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.XSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.XSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.XSmallRuler.NumberFormat.UpCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.DownCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.XSmallRuler.NumberFormat.UsedComma = false;
                value.Yaxis.XSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.XSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.YScale = new BD_AxisScale();
                value.Yaxis.YScale.UsedUnit = false;
                value.Yaxis.YScale.Unit = 10;

                value.Yaxis.YLargeRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.YLargeRuler.isRulerShow = true;
                value.Yaxis.YLargeRuler.RulerCount = 5;
                value.Yaxis.YLargeRuler.RulerLength = 5.0;
                value.Yaxis.YLargeRuler.RulerYAlign = BD_HAlign.Right;
                value.Yaxis.YLargeRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.YLargeRuler.RulerWidth = 1.0;
                value.Yaxis.YLargeRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YLargeRuler.isText = true;
                value.Yaxis.YLargeRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.YLargeRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.YLargeRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.YLargeRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.YLargeRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.Yaxis.YLargeRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.YLargeRuler.isRulerSnapGrid = true;
                value.Yaxis.YLargeRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.YLargeRuler.RulerSnapGridColor =  System.Drawing.Color.Gray;
                // The large Y ruler also draws a Gray dashed grid, so both large rulers on Yaxis
                // show dashed grids.
                value.Yaxis.YLargeRuler.RulerSnapDashStyle = BD_LineDashTypes.Dash;
                value.Yaxis.YLargeRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.YLargeRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.YLargeRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.YLargeRuler.NumberFormat.UpCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.DownCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.YLargeRuler.NumberFormat.UsedComma = false;
                value.Yaxis.YLargeRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.YLargeRuler.NumberFormat.Exp_UpCount = 1;

                value.Yaxis.YSmallRuler = new BD_GraphXYRulerGDI();
                value.Yaxis.YSmallRuler.isRulerShow = true;
                value.Yaxis.YSmallRuler.RulerCount = 4;
                value.Yaxis.YSmallRuler.RulerLength = 3.0;
                value.Yaxis.YSmallRuler.RulerYAlign = BD_HAlign.Right;
                value.Yaxis.YSmallRuler.RulerColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.RulerWidth = 1.0;
                value.Yaxis.YSmallRuler.RulerDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YSmallRuler.isText = false;
                value.Yaxis.YSmallRuler.TextStyle = new BD_CharDisplay();
                value.Yaxis.YSmallRuler.TextStyle.FontSizes = 8.0;
                value.Yaxis.YSmallRuler.TextStyle.FontName = "나눔고딕";
                value.Yaxis.YSmallRuler.TextStyle.ForeColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.TextStyle.HorizontalAlign = BD_HAlign.Right;
                value.Yaxis.YSmallRuler.TextStyle.VertialAlign = BD_VAlign.Center;
                value.Yaxis.YSmallRuler.isRulerSnapGrid = false;
                value.Yaxis.YSmallRuler.RulerSnapGridWidth = 1.0;
                value.Yaxis.YSmallRuler.RulerSnapGridColor =  System.Drawing.Color.Black;
                value.Yaxis.YSmallRuler.RulerSnapDashStyle = BD_LineDashTypes.Solid;
                value.Yaxis.YSmallRuler.NumberFormat = new BD_NumberFormat();
                value.Yaxis.YSmallRuler.NumberFormat.UsedSystemSetting = false;
                value.Yaxis.YSmallRuler.NumberFormat.DisplayType = BD_NumberFormatTypes.NUMERIC;
                value.Yaxis.YSmallRuler.NumberFormat.UpCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.DownCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.UsedFillZero = false;
                value.Yaxis.YSmallRuler.NumberFormat.UsedComma = false;
                value.Yaxis.YSmallRuler.NumberFormat.Exp_DownCount = 1;
                value.Yaxis.YSmallRuler.NumberFormat.Exp_UpCount = 1;

                value.CursorChar = new BD_CharDisplay();
                value.CursorChar.FontBold = false;
                value.CursorChar.FontItalic = false;
                value.CursorChar.FontName = "나눔고딕";
                // The cursor text is 6.0 and vertically centred, where the point bar uses 8.0
                // aligned Bottom.
                value.CursorChar.FontSizes = 6.0;
                value.CursorChar.HorizontalAlign = BD_HAlign.Left;
                value.CursorChar.VertialAlign = BD_VAlign.Center;
                value.CursorChar.isFull = true;
                value.CursorChar.ForeColor =  System.Drawing.Color.Black;
                value.CursorChar.BackColor =  System.Drawing.Color.Transparent;

                // CursorMoveType is not written in this branch, so it keeps the range bar's
                // constructor value. The remaining cursor settings match the point bar.
                value.CursorUnit = 1;
                value.CursorMoveUnit = BD_PointMoveTypes.Point;
                value.CursorColor =  System.Drawing.Color.Purple;
                value.CursorWidth = 1;
            }
            else if (instType == typeof(BD_Pannel))
            {
                // Panel item. It gets only the standard outline; its fill and Common are not
                // touched.
                BD_Pannel value = (BD_Pannel)Value;

                value.GraphicLayer.OutLine = new BD_LineSetting();
                value.GraphicLayer.OutLine.LineUse = true;
                value.GraphicLayer.OutLine.LineThickness = 1;
                value.GraphicLayer.OutLine.LineColor =  System.Drawing.Color.Black;
                value.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
            }
            else if (instType == typeof(BD_Datagrid))
            {
                // Data grid, table, Bode, statistics and single-wire items each match their own
                // branch and receive no defaults. Each keeps the state its constructor gave it.
                BD_Datagrid value = (BD_Datagrid)Value;
            }
            else if (instType == typeof(BD_Table))
            {
                BD_Table value = (BD_Table)Value;
            }
            else if (instType == typeof(BD_BodeGraph))
            {
                BD_BodeGraph value = (BD_BodeGraph)Value;
            }
            else if(instType == typeof(BD_StatisticsGraph))
            {
                BD_StatisticsGraph value = (BD_StatisticsGraph)Value;
            }
            else if (instType == typeof (BD_SingleWireDrawing))
            {
                // Last branch. Any runtime type not listed in the chain, including subclasses of
                // listed types, falls past it and leaves the method with Value unchanged.
                BD_SingleWireDrawing value = (BD_SingleWireDrawing)Value;
            }
        }

    }
}
