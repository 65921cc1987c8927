/*
 * Keeps the control's keyed list of drawing items (HSItem) and exposes add-or-update, modify,
 * remove, clear, refresh and lookup operations on it. Each adder first looks for an item with the
 * same Key and reuses it in place, otherwise creating and appending a new one, so Key works as the
 * item's identity as long as items enter through these methods. Adds, modifications, removals and
 * clears are reported through Fire_HS_HSItemInfoChanged with an ItemChangeFlag. Removal events
 * also carry a batch id from MakeGroupEventRnd, the batch size and a 1-based index, and a handler
 * can keep an item by setting Cancel. Visible changes end in Invalidate, so drawing happens later
 * in the control's paint pass.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {
        /// <summary>
        /// Adds a hatch-patterned multi-polygon, or overwrites every listed field of an existing
        /// item with the same Key. Reused items keep any fields not set here. The event is raised
        /// with ItemChangeFlag.Add even when an existing item was overwritten.
        /// </summary>
        public DrawingItem HSAddItemDrawMultiPolygonHatch(string Key, string Name, string Group, PointF[] Lines, HatchStyle Hatch, Color Border, Color HatchForeColor, Color HatchBackColor, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            bool isNull = false;
            DrawingItem Item = null;
            // HSItemExist scans the list once, then the loop scans again to fetch the first match.
            // Keys are compared with string ==, which is ordinal and case-sensitive.
            if (HSItemExist(Key))
            {
                for (int i = 0; i < HSItem.Count; i++)
                {
                    if (HSItem[i].Key == Key)
                    {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null)
            {
                Item = new DrawingItem();
                isNull = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            // Start and End are taken from the first and second entries that HSPointMinMax returns
            // for Lines. The call is made once for each of them.
            Item.Start = HSPointMinMax(Lines)[0];
            Item.End = HSPointMinMax(Lines)[1];
            Item.Lines = Lines;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            // For pattern styles the hatch fore color is stored in Colors, with the style in hatch
            // and the back color in HatchBackColor.
            Item.Colors = HatchForeColor;
            Item.hatch = Hatch;
            Item.BorderColor = Border;
            Item.BorderSize = BorderSize;
            Item.HatchBackColor = HatchBackColor;
            Item.type = DrawType.MultiPolygon;
            Item.isText = isText;
            Item.typeStyle = DrawTypeStyle.PattenType;
            // Only a newly created item is appended. A reused item already sits in its slot, so
            // its position in the list, and with it the drawing order, stays the same.
            if (isNull) HSItem.Add(Item);
            // HsItemAreaLength runs before the event is raised, so whatever it computes is already
            // on the item when handlers see it.
            HsItemAreaLength(Item);
            HSItemInfoChanged E = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(E);
            if (isVisble)
            {
                Invalidate(ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// Replaces the list entry whose Key matches Item.Key with the passed object itself, then
        /// recomputes, repaints if visible and raises Modify. The item's type is not checked. If no
        /// key matches, the list is untouched and no event is raised, but the argument is still
        /// returned.
        /// </summary>
        public DrawingItem HSModifyDrawTriangle(DrawingItem Item)
        {
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Key == Item.Key)
                {
                    HSItem[i] = Item;
                    HsItemAreaLength(Item);
                    if (HSItem[i].isVisble)
                    {
                        Invalidate(ClientRectangle);
                    }
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, sydetro.Type.DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(E);
                    break;
                }
            }
            return Item;
        }
        /// <summary>
        /// Updates the matching item's fields in place rather than replacing the object. typeStyle,
        /// hatch and HatchBackColor are not touched, so an item created by
        /// HSAddItemDrawTriangleHatch keeps PattenType while Colors receives the plain color.
        /// </summary>
        public DrawingItem HSModifyTriangle(string Key, string Name, string Group, PointF Start, PointF End, Color color, Color Border, float BorderSize, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            // If no item has this Key, i stays -1 and null is returned.
            int i = -1;
            for (int pos = 0; pos < HSItem.Count; pos++)
            {
                if (HSItem[pos].Key == Key)
                {
                    HSItem[pos].Key = Key;
                    HSItem[pos].Name = Name;
                    HSItem[pos].Group = Group;
                    HSItem[pos].Start = Start;
                    HSItem[pos].End = End;
                    HSItem[pos].isVisble = isVisble;
                    HSItem[pos].isMove = ismove;
                    HSItem[pos].isSize = isSize;
                    HSItem[pos].Data = Data;
                    HSItem[pos].DataSource = DataSource;
                    HSItem[pos].Argb = Argb;
                    HSItem[pos].Colors = color;
                    HSItem[pos].BorderColor = Border;
                    HSItem[pos].BorderSize = BorderSize;
                    HSItem[pos].type = DrawType.Triangle;
                    HSItem[pos].isText = isText;
                    // Recompute first, then repaint, then notify, all while pos still points at
                    // the updated entry.
                    HsItemAreaLength(HSItem[pos]); if (isVisble)
                    {
                        Invalidate(ClientRectangle);
                    }
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[pos], ItemChangeFlag.Modify, sydetro.Type.DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(E);
                    i = pos;
                    break;
                }
            }
            return i < 0 ? null : HSItem[i];
        }
        /// <summary>
        /// Adds or overwrites a solid-filled triangle whose bounds are the given Start and End,
        /// stored as passed. typeStyle is forced to FillType, so reusing a hatch item's Key turns
        /// it into a filled one.
        /// </summary>
        public DrawingItem HSAddItemDrawTriangle(string Key, string Name, string Group, PointF Start, PointF End, Color color, Color Border, float BorderSize, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            bool isNull = false;
            DrawingItem Item = null;
            if (HSItemExist(Key))
            {
                for (int i = 0; i < HSItem.Count; i++)
                {
                    if (HSItem[i].Key == Key)
                    {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null)
            {
                Item = new DrawingItem();
                isNull = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.Argb = Argb;
            Item.Colors = color;
            Item.BorderColor = Border;
            Item.BorderSize = BorderSize;
            Item.isText = isText;
            Item.type = DrawType.Triangle;
            Item.typeStyle = DrawTypeStyle.FillType;
            if (isNull) HSItem.Add(Item);
            HsItemAreaLength(Item);
            HSItemInfoChanged E = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(E);
            if (isVisble)
            {
                Invalidate(ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// Same add-or-overwrite flow as HSAddItemDrawTriangle, but with PattenType styling.
        /// HatchForeColor goes into Colors and HatchBackColor into its own field.
        /// </summary>
        public DrawingItem HSAddItemDrawTriangleHatch(string Key, string Name, string Group, PointF Start, PointF End, HatchStyle Hatch, Color Border, Color HatchForeColor, Color HatchBackColor, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            bool isNull = false;
            DrawingItem Item = null;
            if (HSItemExist(Key))
            {
                for (int i = 0; i < HSItem.Count; i++)
                {
                    if (HSItem[i].Key == Key)
                    {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null)
            {
                Item = new DrawingItem();
                isNull = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.Colors = HatchForeColor;
            Item.hatch = Hatch;
            Item.BorderColor = Border;
            Item.BorderSize = BorderSize;
            Item.isText = isText;
            Item.HatchBackColor = HatchBackColor;
            Item.type = DrawType.Triangle;
            Item.typeStyle = DrawTypeStyle.PattenType;
            if (isNull) HSItem.Add(Item);
            HsItemAreaLength(Item);
            HSItemInfoChanged E = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(E);
            if (isVisble)
            {
                Invalidate(ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// Adds or overwrites a polyline. Its Start/End box is derived from the points and padded
        /// so that it never collapses to a thin strip on either axis.
        /// </summary>
        public DrawingItem HSAddItemDrawLine(string Key, string Name, string Group, PointF[] Lines, float LineWidth,
          Color color, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            bool isNull = false;
            DrawingItem Item = null;
            if (HSItemExist(Key))
            {
                for (int i = 0; i < HSItem.Count; i++)
                {
                    if (HSItem[i].Key == Key)
                    {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null)
            {
                Item = new DrawingItem();
                isNull = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Lines = Lines;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.Argb = Argb;
            Item.Colors = color;
            Item.LineWidth = LineWidth;
            Item.type = DrawType.Line;
            Item.isText = isText;
            Item.Start = HSPointMinMax(Lines)[0];
            Item.End = HSPointMinMax(Lines)[1];

            // Example: Start (100,40) and End (104,300) differ by 4 in X, so X becomes 90 and 114,
            // while Y is left alone. After padding, the box is at least 20 units across on each
            // padded axis.
            if (Math.Abs(Item.Start.X - Item.End.X) < 10)
            {
                Item.Start.X -= 10;
                Item.End.X += 10;
            }
            if (Math.Abs(Item.Start.Y - Item.End.Y) < 10)
            {
                Item.Start.Y -= 10;
                Item.End.Y += 10;
            }
            // The padding is applied before the item enters the list, so HsItemAreaLength and
            // event handlers see the padded box.
            if (isNull) HSItem.Add(Item);
            HsItemAreaLength(Item);
            HSItemInfoChanged E = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(E);
            if (isVisble)
            {
                Invalidate(ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// Updates an existing line in place, using the same box derivation and padding as
        /// HSAddItemDrawLine. Key is not reassigned and typeStyle is left as it was.
        /// </summary>
        public DrawingItem HsModifyDrawLine(string Key, string Name, string Group, PointF[] Lines, float LineWidth,
        Color color, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            int a = 0;
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Key == Key)
                {
                    HSItem[i].Name = Name;
                    HSItem[i].Group = Group;
                    HSItem[i].Lines = Lines;
                    HSItem[i].LineWidth = LineWidth;
                    HSItem[i].Colors = color;
                    HSItem[i].Argb = Argb;
                    HSItem[i].isVisble = isVisble;
                    HSItem[i].isMove = ismove;
                    HSItem[i].isSize = isSize;
                    HSItem[i].Data = Data;
                    HSItem[i].DataSource = DataSource;
                    HSItem[i].isText = isText;
                    HSItem[i].type = DrawType.Line;
                    HSItem[i].Start = HSPointMinMax(Lines)[0];
                    HSItem[i].End = HSPointMinMax(Lines)[1];
                    // Same 10-unit padding rule as in HSAddItemDrawLine, applied to the stored
                    // item so that adding and modifying give identical boxes.
                    if (Math.Abs(HSItem[i].Start.X - HSItem[i].End.X) < 10)
                    {
                        HSItem[i].Start.X -= 10;
                        HSItem[i].End.X += 10;
                    }
                    if (Math.Abs(HSItem[i].Start.Y - HSItem[i].End.Y) < 10)
                    {
                        HSItem[i].Start.Y -= 10;
                        HSItem[i].End.Y += 10;
                    }
                    HsItemAreaLength(HSItem[i]);
                    if (isVisble)
                    {
                        Invalidate(ClientRectangle);
                    }
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, sydetro.Type.DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(E);
                    a = i;
                    break;
                }
            }
            return HSItem[a];
        }
        /// <summary>
        /// Object form of the line modifier: swaps the passed object into the slot with the same
        /// Key. Start and End are used as they are on the object, without recomputation or padding.
        /// With no match, nothing changes and the argument is returned.
        /// </summary>
        public DrawingItem HsModifyDrawLine(DrawingItem Item)
        {
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Key == Item.Key)
                {
                    HSItem[i] = Item;
                    HsItemAreaLength(Item);
                    if (HSItem[i].isVisble)
                    {
                        Invalidate(ClientRectangle);
                    }
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, sydetro.Type.DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(E);
                    break;
                }
            }
            return Item;
        }
        /// <summary>
        /// Adds or overwrites a text item. Its End corner comes from measuring the text, not from a
        /// caller-supplied size. Unlike the shape adders, it does not call HsItemAreaLength.
        /// </summary>
        public DrawingItem HSAddItemDrawString(string Key, string Name, string Group, string Text, string fontName, FontStyle fontstyle, Color fontColor, PointF Start, int FontSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            bool isNull = false;
            DrawingItem Item = null;
            if (HSItemExist(Key))
            {
                for (int i = 0; i < HSItem.Count; i++)
                {
                    if (HSItem[i].Key == Key)
                    {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null)
            {
                Item = new DrawingItem();
                isNull = true;
            }
            // fs is Start converted by HSTransPointF. The measured width and height are added in
            // that converted space.
            PointF fs = HSTransPointF(Start);
            PointF fe = HSTransPointF(new PointF(Start.X + FontSize, 0));
            Rectangle rt = new Rectangle((int)fs.X, (int)fs.Y, (int)Math.Abs(fs.X - fe.X), (int)Math.Abs(fs.Y - fe.Y));
            // The font is built in GraphicsUnit.World at FontSize, and TextRenderer measures the
            // text with it. MeasureText is called separately for the width and the height.
            Font fnt = new Font(fontName, FontSize, fontstyle, GraphicsUnit.World);
            int w = 0;
            int h = 0;
            w = TextRenderer.MeasureText(Text, fnt).Width;
            h = TextRenderer.MeasureText(Text, fnt).Height;
            Item.FontSize = FontSize;
            Item.typeStyle = DrawTypeStyle.None;
            Item.Text = Text;
            Item.FontName = fontName;
            Item.FontStyleType = fontstyle;
            Item.Colors = fontColor;
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            // Start is stored exactly as passed, while End is built in the HSTransPointF space and
            // passed through HSTransPointFReturn before it is stored.
            Item.Start = Start;
            // Example: with fs (200,100), w 60 and h 18, the point (260,122) is passed to
            // HSTransPointFReturn. The extra 4 is added to the height only.
            Item.End = HSTransPointFReturn(new PointF(fs.X + w, fs.Y + h + 4));
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.isText = isText;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.type = DrawType.Text;
            if (isNull) HSItem.Add(Item);
            HSItemInfoChanged E = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(E);
            if (isVisble)
            {
                Invalidate(ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// In-place counterpart of HSAddItemDrawString, with the same measured End corner. FontSize
        /// is a float here, while the adder takes an int.
        /// </summary>
        public DrawingItem HSModifyString(string Key, string Name, string Group, string Text, string fontName, FontStyle fontstyle, Color fontColor, PointF Start, float FontSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            // As with the other keyed modifiers, a missing Key returns null.
            int i = -1;
            for (int pos = 0; pos < HSItem.Count; pos++)
            {
                if (HSItem[pos].Key == Key)
                {
                    PointF fs = HSTransPointF(Start);
                    PointF fe = HSTransPointF(new PointF(Start.X + FontSize, 0));
                    Rectangle rt = new Rectangle((int)fs.X, (int)fs.Y, (int)Math.Abs(fs.X - fe.X), (int)Math.Abs(fs.Y - fe.Y));
                    Font fnt = new Font(fontName, FontSize, fontstyle, GraphicsUnit.World);
                    int w = 0;
                    int h = 0;
                    w = TextRenderer.MeasureText(Text, fnt).Width;
                    h = TextRenderer.MeasureText(Text, fnt).Height;
                    HSItem[pos].FontSize = FontSize;
                    HSItem[pos].typeStyle = DrawTypeStyle.None;
                    HSItem[pos].Text = Text;
                    HSItem[pos].FontName = fontName;
                    HSItem[pos].FontStyleType = fontstyle;
                    HSItem[pos].Colors = fontColor;
                    HSItem[pos].Key = Key;
                    HSItem[pos].Name = Name;
                    HSItem[pos].Group = Group;
                    HSItem[pos].Start = Start;
                    HSItem[pos].End = HSTransPointFReturn(new PointF(fs.X + w, fs.Y + h + 4));
                    HSItem[pos].isVisble = isVisble;
                    HSItem[pos].isMove = ismove;
                    HSItem[pos].isSize = isSize;
                    HSItem[pos].isText = isText;
                    HSItem[pos].Data = Data;
                    HSItem[pos].DataSource = DataSource;
                    HSItem[pos].type = DrawType.Text;
                    if (isVisble)
                    {
                        Invalidate(ClientRectangle);
                    }
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[pos], ItemChangeFlag.Modify, sydetro.Type.DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(E);
                    i = pos;
                    break;
                }
            }
            return i < 0 ? null : HSItem[i];
        }
        /// <summary>
        /// Puts the passed object into the matching slot and then recomputes its End from its own
        /// Text, font fields and Start. Because the slot now holds the same reference, the new End
        /// is also visible on the caller's object. With no match, End is not recomputed.
        /// </summary>
        public DrawingItem HSModifyString(DrawingItem Item)
        {
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Key == Item.Key)
                {
                    HSItem[i] = Item;
                    PointF fs = HSTransPointF(Item.Start);
                    PointF fe = HSTransPointF(new PointF(Item.Start.X + Item.FontSize, 0));
                    Rectangle rt = new Rectangle((int)fs.X, (int)fs.Y, (int)Math.Abs(fs.X - fe.X), (int)Math.Abs(fs.Y - fe.Y));
                    Font fnt = new Font(Item.FontName, Item.FontSize, Item.FontStyleType, GraphicsUnit.World);
                    int w = 0;
                    int h = 0;
                    w = TextRenderer.MeasureText(Item.Text, fnt).Width;
                    h = TextRenderer.MeasureText(Item.Text, fnt).Height;
                    HSItem[i].End = HSTransPointFReturn(new PointF(fs.X + w, fs.Y + h + 4));
                    if (Item.isVisble)
                    {
                        Invalidate(ClientRectangle);
                    }
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, sydetro.Type.DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(E);
                    break;
                }
            }
            return Item;
        }
        /// <summary>
        /// Adds or overwrites a cross marker centred on CenterPoint, using CenterColor for the
        /// centre and LineColor for the lines. It is never movable or sizable, has no text, and End
        /// is fixed at (0,0). No HsItemAreaLength call is made and nothing is returned.
        /// </summary>
        public void HSAddItemDrawCross(string Key, string Name, string Group, PointF CenterPoint, Color CenterColor, Color LineColor, bool isVisble, object Data, DataRow DataSource)
        {
            bool isNull = false;
            DrawingItem Item = null;
            if (HSItemExist(Key))
            {
                for (int i = 0; i < HSItem.Count; i++)
                {
                    if (HSItem[i].Key == Key)
                    {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null)
            {
                Item = new DrawingItem();
                isNull = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.isVisble = isVisble;
            Item.isMove = false;
            Item.isSize = false;
            Item.Start = CenterPoint;
            Item.End = new PointF(0, 0);
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.Colors = CenterColor;
            Item.BorderColor = LineColor;
            Item.isText = false;
            Item.type = DrawType.Cross;
            if (isNull) HSItem.Add(Item);
            HSItemInfoChanged E = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(E);
            if (isVisble)
            {
                // Unlike the other adders, this repaints only the rectangle that HSTransRectangleF
                // builds from the centre and the (0,0) End, not the whole client area.
                Invalidate(HSTransRectangleF(Item.Start, Item.End).ToRectangle());
            }
        }
        /// <summary>
        /// Adds or overwrites a ruler, storing the tick count in riler_counter, the orientation in
        /// ruler_Dirct and Scale in ruler_Precision. It is never sizable and gets no
        /// HsItemAreaLength call.
        /// </summary>
        public void HSAddItemDrawRuler(string Key, string Name, string Group, PointF Start, PointF End, Color RulerColor, float Scale, int RulerCount, bool isVisble, bool isMove, bool isVertical, object Data, DataRow DataSource)
        {
            bool isNull = false;
            DrawingItem Item = null;
            if (HSItemExist(Key))
            {
                for (int i = 0; i < HSItem.Count; i++)
                {
                    if (HSItem[i].Key == Key)
                    {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null)
            {
                Item = new DrawingItem();
                isNull = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.Colors = RulerColor;
            Item.isVisble = isVisble;
            Item.isMove = isMove;
            Item.isSize = false;
            Item.riler_counter = RulerCount;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.ruler_Dirct = isVertical;
            Item.ruler_Precision = Scale;
            // type is Rectangle while rulertype marks it as a ruler, so code that branches only on
            // type handles it as a rectangle. HSItemRefresh, for example, invalidates its
            // Start-End box.
            Item.type = DrawType.Rectangle;
            Item.rulertype = DrawType.Ruller;
            if (isNull) HSItem.Add(Item);
            HSItemInfoChanged E = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(E);
            if (isVisble)
            {
                if (isVisble)
                {
                    Invalidate(ClientRectangle);
                }
            }
        }
        /// <summary>
        /// Empties the selection, lets CheckFireChange report the now-empty selection, resets
        /// isSelectitem and repaints everything. The items themselves stay in the list.
        /// </summary>
        public void HSItemSelectClear()
        {
            SelectedItem.Clear();
            CheckFireChange(SelectedItem);
            isSelectitem = false;
            Invalidate(ClientRectangle);
        }
        /// <summary>
        /// Removes every item and empties the selection.
        /// </summary>
        public void HSItemClear()
        {
            // On an empty list it returns at once, so the selection is not cleared, no change
            // check runs and nothing is repainted.
            if (HSItem.Count == 0)
                return;

            // A PGMClear event is raised for each item while all items are still in the list.
            // Cancel is not consulted, so handlers cannot keep an item here.
            for (int i = 0; i < HSItem.Count; i++)
            {
                HSItemInfoChanged E = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.PGMClear, sydetro.Type.DrawItemInfoChangeType.Outside);
                Fire_HS_HSItemInfoChanged(E);
            }
            SelectedItem.Clear();
            CheckFireChange(SelectedItem);
            HSItem.Clear();
            Invalidate(ClientRectangle);
        }
        /// <summary>
        /// Builds a batch id shared by all events of one removal call: "G", the current time
        /// formatted by ToStringFileName, then two random non-negative ints from Var.RND and
        /// Var.RND2, joined by underscores.
        /// </summary>
        public string MakeGroupEventRnd()
        {

            return "G" + DateTime.Now.ToStringFileName() + "_" + Var.RND.Next(int.MaxValue).ToString() + "_" + Var.RND2.Next(int.MaxValue).ToString();
        }
        /// <summary>
        /// Removes every item whose Group matches groupName after both sides pass through
        /// ToTrimLower. Each item gets its own Remove event and can be kept by a handler. No
        /// repaint or selection change happens here.
        /// </summary>
        public void HsItemRemoveByGroup(string groupName)
        {
            string groupEvent = MakeGroupEventRnd();
            int cntchg = 1;
            int maxline = 0;
            // A counting pass runs first, so every event can carry the total number of matches
            // (maxline) before any item is removed.
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Group.ToTrimLower() == groupName.ToTrimLower()) maxline++;
            }

            groupName = groupName.ToTrimLower();
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Group.ToTrimLower() == groupName)
                {
                    // cntchg is a 1-based index that also advances for items a handler keeps. With
                    // 3 matches, the events carry 1/3, 2/3 and 3/3.
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Remove, sydetro.Type.DrawItemInfoChangeType.Outside, groupEvent, maxline, cntchg++);
                    Fire_HS_HSItemInfoChanged(E);

                    // A cancelled item stays in the list, and the scan moves on to the next index.
                    if (E.Cancel) continue;

                    try
                    {
                        if (HSItem[i] != null)
                        {
                            // Stepping i back makes the loop examine the element that shifted into
                            // slot i after RemoveAt. Otherwise, two adjacent matches would leave
                            // the second one behind.
                            HSItem.RemoveAt(i); i--;
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Removes, for each requested item, the first list entry with the same Key. Events carry
        /// the caller's change type and the requested count as the batch size. Afterwards it always
        /// clears the selection, repaints and returns true.
        /// </summary>
        private bool HSItemReMove(List<DrawingItem> Item, DrawItemInfoChangeType type)
        {
            string groupEvent = MakeGroupEventRnd();
            int cntchg = 1;
            for (int i = 0; i < Item.Count; i++)
            {
                for (int j = 0; j < HSItem.Count; j++)
                {
                    if (HSItem[j].Key == Item[i].Key)
                    {
                        HSItemInfoChanged E = new HSItemInfoChanged(HSItem[j], ItemChangeFlag.Remove, type, groupEvent, Item.Count, cntchg++);
                        Fire_HS_HSItemInfoChanged(E);

                        // A veto ends the search for this requested item only. The outer loop
                        // continues with the next one.
                        if (E.Cancel) break;

                        try
                        {
                            if (HSItem[j] != null)
                            {
                                HSItem.RemoveAt(j); j--;
                            }
                        }
                        catch { }
                        // Leaving after the first match means a duplicate Key further down the
                        // list is not removed by this request.
                        break;
                    }
                }
            }
            isSelectitem = false;
            Invalidate(ClientRectangle);
            // The selection is emptied just before the count check, so the check always passes and
            // a select-changed event with null is always raised.
            SelectedItem.Clear();
            if (SelectedItem.Count == 0)
            {
                HSItemSelectChanged E1 = new HSItemSelectChanged(null);
                Fire_HS_ItemSelectChanged(E1);
            }
            return true;
        }
        /// <summary>
        /// Collects the items' keys and delegates to the string[] overload. Items are matched by
        /// Key only, not by reference.
        /// </summary>
        public bool HSItemReMove(DrawingItem[] items, bool FireEvents = true)
        {
            string[] keys = new string[items.Length];
            for (int i = 0; i < items.Length; i++) keys[i] = items[i].Key;
            return HSItemReMove(keys, FireEvents);
        }
        /// <summary>
        /// Wraps the single key in an array and delegates to the string[] overload.
        /// </summary>
        public bool HSItemReMove(string key, bool FireEvents = true)
        {
            return HSItemReMove(new string[] { key }, FireEvents);
        }
        /// <summary>
        /// Matches by Item.Key, so any list entry with that key is removed, even a different
        /// object.
        /// </summary>
        public bool HSItemReMove(DrawingItem Item, bool FireEvents = true)
        {
            return HSItemReMove(new string[] { Item.Key }, FireEvents);
        }
        /// <summary>
        /// Removes every list item whose Key is found in the array by iasm.Identify.isExistInArray,
        /// including several list items that share one key. Returns true only when at least one
        /// item was actually removed.
        /// </summary>
        public bool HSItemReMove(string[] Key, bool FireEvents = true)
        {
            bool ret = false;
            string groupEvent =MakeGroupEventRnd();
            int cntchg = 1;
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (iasm.Identify.isExistInArray(Key, HSItem[i].Key))
                {
                    // The batch size is Key.Length, the number of requested keys, which can differ
                    // from the number of items matched.
                    HSItemInfoChanged E = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Remove, sydetro.Type.DrawItemInfoChangeType.Outside, groupEvent, Key.Length, cntchg++);
                    // With FireEvents false no handler runs, so whether the item is removed
                    // depends only on the Cancel value the event object starts with.
                    if (FireEvents)
                    {
                        Fire_HS_HSItemInfoChanged(E);
                    }
                    if (E.Cancel) continue;

                    try
                    {
                        if (HSItem[i] != null)
                        {
                            ret = true;
                            // Stepping i back keeps the scan from skipping the element that moves
                            // into slot i.
                            HSItem.RemoveAt(i); i--;
                        }
                    }
                    catch { }

                }
            }
            // Repaint and isSelectitem reset happen only when something was removed. Unlike the
            // private overload, SelectedItem is not cleared here.
            if (ret)
            {
                isSelectitem = false;
                Invalidate(ClientRectangle);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Invalidates only the screen area of the first item with this Key. Rectangles, circles
        /// and triangles use their Start-End box, and polygons use the box of their points.
        /// </summary>
        public void HSItemRefresh(string Key)
        {
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Key == Key)
                {
                    if (HSItem[i].type == DrawType.Rectangle || HSItem[i].type == DrawType.Circle || HSItem[i].type == DrawType.Triangle)
                    {
                        Invalidate(HSTransRectangleF(HSItem[i].Start, HSItem[i].End).ToRectangle());
                    }
                    else if (HSItem[i].type == DrawType.Polygon)
                    {
                        // The assignment inside the argument also writes the second HSPointMinMax
                        // entry into the item's End.
                        Invalidate(HSTransRectangleF(HSPointMinMax(HSItem[i].Lines)[0], HSItem[i].End = HSPointMinMax(HSItem[i].Lines)[1]).ToRectangle());
                    }
                    else
                    {
                        // Other types are padded by 10 on each side, and the padded corners are
                        // written back into the item, not just used for the invalidation. Example:
                        // Start (10,10) and End (50,20) become (0,0) and (60,30).
                        PointF a = HSItem[i].Start;
                        PointF b = HSItem[i].End;
                        HSItem[i].Start.X = a.X - 10;
                        HSItem[i].Start.Y = a.Y - 10;
                        HSItem[i].End.X = b.X + 10;
                        HSItem[i].End.Y = b.Y + 10;
                        Invalidate(HSTransRectangleF(HSItem[i].Start, HSItem[i].End).ToRectangle());
                    }

                    break;
                }
            }
        }
        public void HSItemRefresh(string[] Key)
        {
            for (int i = 0; i < Key.Length; i++)
            {
                HSItemRefresh(Key[i]);
            }
        }
        /// <summary>
        /// Object form of refresh. Here Triangle is not in the first branch, so it falls through to
        /// the Lines-based branch.
        /// </summary>
        public void HSItemRefresh(DrawingItem Item)
        {
            if (Item.type == DrawType.Rectangle || Item.type == DrawType.Circle)
            {
                Invalidate(HSTransRectangleF(Item.Start, Item.End).ToRectangle());
            }
            else if (Item.type == DrawType.Polygon)
            {
                Invalidate(HSTransRectangleF(HSPointMinMax(Item.Lines)[0], Item.End = HSPointMinMax(Item.Lines)[1]).ToRectangle());
            }
            else
            {
                PointF a;
                // Start and End are overwritten from Lines without padding. For a line item this
                // replaces the padded box set by HSAddItemDrawLine with the raw one.
                Item.Start = HSPointMinMax(Item.Lines)[0];
                a = Item.Start;
                Item.End = HSPointMinMax(Item.Lines)[1];
                Invalidate(HSTransRectangleF(a, Item.End).ToRectangle());
            }
        }
        /// <summary>
        /// Refreshes each item in turn using the object overload's rules, not the key overload's.
        /// </summary>
        public void HSItemRefresh(List<DrawingItem> Item)
        {
            for (int i = 0; i < Item.Count; i++)
            {
                HSItemRefresh(Item[i]);
            }
        }
        public void HSItemRefresh(DrawingItem[] Item)
        {
            for (int i = 0; i < Item.Length; i++)
            {
                HSItemRefresh(Item[i]);
            }
        }
        /// <summary>
        /// Linear search returning true at the first entry whose Key equals the argument by
        /// ordinal, case-sensitive string ==. Group removal, by contrast, compares after
        /// ToTrimLower.
        /// </summary>
        public bool HSItemExist(string Key)
        {
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Key == Key)
                {
                    return true;

                }
            }
            return false;
        }
    }

}
