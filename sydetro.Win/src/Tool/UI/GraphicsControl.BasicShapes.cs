/*
 * Keeps the control's shared HSItem list of ellipses, rectangles, polygons and multi-polygons,
 * with add-or-update methods and modify methods for each shape kind. Each add method looks an item
 * up by Key, reuses the first match or creates a new DrawingItem, overwrites its fields, appends
 * it only if it is new, calls HsItemAreaLength on it, reports it to Fire_HS_HSItemInfoChanged with
 * ItemChangeFlag.Add, and requests a repaint when isVisble is true. The modify methods either swap
 * in a caller-built DrawingItem or edit the matching item's fields in place, then report
 * ItemChangeFlag.Modify. Key is the only identity used by every method here.
 */
using sydetro.Type;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;



namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl
    {
        #region  List 图形管理 

        #region 圆 
        /// <summary>
        /// 添加或更新圆形
        /// </summary>
        public DrawingItem HSAddItemDrawEllipse(DrawTypeStyle DrawTypestyle, string Key, string Name, string Group, PointF Start, PointF End, System.Drawing.Drawing2D.HatchStyle HatchSytle, Color color, Color Border, float BorderSize, int Alpha, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            // Records whether the item was created by this call, so that it is appended to HSItem
            // once and an existing entry is never added twice.
            var isAdded = false;

            DrawingItem Item = null;

            // The scan runs only when HSItemExist(Key) returns true, and it stops at the first
            // match. For example, with keys "A","B" in the list, Key "B" binds Item to index 1 and
            // the fields are rewritten in place with the count still 2; Key "C" leaves Item null,
            // and a new item is appended at index 2.
            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            // Reaching here with null means no entry has this Key, so a fresh item is built and
            // flagged for appending.
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            // typeStyle comes from the caller here rather than being fixed, so this one method can
            // produce any style of circle; HatchBackColor is not written, so an updated item keeps
            // its old value and a new one keeps the DrawingItem default.
            Item.typeStyle = DrawTypestyle;
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.isText = isText;
            Item.hatch = HatchSytle;
            Item.Data = Data;
            Item.DataSource = DataSource;

            // Colors takes the main colour and Argb the Alpha value; the Border argument goes to
            // BorderColor.
            Item.Colors = color;
            Item.BorderColor = Border;
            Item.Argb = Alpha;

            Item.BorderSize = BorderSize;
            // The kind is set to Circle whatever the Start and End corners are, so a non-square
            // box still yields a Circle item.
            Item.type = DrawType.Circle;
            // Appending happens before HsItemAreaLength and the notification, so anything those
            // calls reach through HSItem already finds the item in the list.
            if (isAdded)
                HSItem.Add(Item);
            // Runs after every field, Start and End included, has been written, so whatever it
            // works out from the item reflects the new values.
            HsItemAreaLength(Item);
            // ItemChangeFlag.Add is used for both a new item and an updated existing one, so
            // receivers cannot tell the two cases apart from the flag alone.
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            // Only the value passed as isVisble decides the repaint, and the whole client area is
            // invalidated rather than the item's bounds.
            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }


        /// <summary>
        /// 添加或更新图案填充圆形
        /// </summary>
        public DrawingItem HSAddItemDrawEllipseHatch(string Key, string Name, string Group, PointF Start, PointF End, System.Drawing.Drawing2D.HatchStyle HatchSytle, Color BorderColor, Color HatchForeColor, Color HatchBackColor, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
          
            // Same add-or-update flow as the general ellipse method, but the style is fixed to a
            // hatch pattern and the colours come as separate hatch fore and back colours.
            var isAdded = false;

            DrawingItem Item = null;

            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            // The hatch foreground colour is kept in Colors, the same field that the fill methods
            // use for the solid fill colour.
            Item.Colors = HatchForeColor;
            Item.hatch = HatchSytle;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.isText = isText;

            // Argb is not written by this method, so an updated item keeps its previous alpha
            // value.
            Item.BorderColor = BorderColor;
            Item.HatchBackColor = HatchBackColor;

            Item.BorderSize = BorderSize;
            Item.type = DrawType.Circle;
            Item.DataSource = DataSource;

            // typeStyle is fixed to PattenType whatever the item held before, so an existing
            // filled or bordered circle under this Key becomes a patterned one.
            Item.typeStyle = DrawTypeStyle.PattenType;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// 添加或更新实心填充圆形
        /// </summary>
        public DrawingItem HSAddItemDrawEllipseFill(string Key, string Name, string Group, PointF Start, PointF End, Color FillColor, Color BorderColor, float BorderSize, int Alpha, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
          
            // Solid-fill variant: FillColor goes to Colors and Alpha to Argb, while hatch and
            // HatchBackColor are left as they were.
            var isAdded = false;

            DrawingItem Item = null;

            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.BorderColor = BorderColor;
            Item.Colors = FillColor;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.isText = isText;
            Item.BorderSize = BorderSize;
            Item.type = DrawType.Circle;
            // The style is forced to FillType, which replaces any earlier style stored for this
            // Key.
            Item.typeStyle = DrawTypeStyle.FillType;
            Item.Argb = Alpha;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }



        /// <summary>
        /// 添加或更新边框圆形
        /// </summary>
        public DrawingItem HSAddItemDrawEllipseBorder(string Key, string Name, string Group, PointF Start, PointF End, Color BorderColor, float BorderSize, int Alpha, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            
            // Border-only variant: Colors, hatch and HatchBackColor are not written, so on an
            // update they keep their earlier values.
            var isAdded = false;
            DrawingItem Item = null;


            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.BorderColor = BorderColor;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.Argb = Alpha;
            Item.isText = isText;
            Item.BorderSize = BorderSize;
            Item.type = DrawType.Circle;
            // BorderType is fixed here, so a filled circle updated through this method becomes a
            // border-only one.
            Item.typeStyle = DrawTypeStyle.BorderType;
            Item.DataSource = DataSource;

            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }




        /// <summary>
        /// 编辑圆形
        /// </summary>
        public DrawingItem HSModifyDrawEllipse(DrawingItem Item)
        {
            // Replaces the first list entry whose Key equals Item.Key with the passed object
            // itself, instead of copying fields into the old one.
            for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                if (HSItem[i].Key == Item.Key) {
                    // After this assignment the list holds the caller's object, so later changes
                    // the caller makes to Item change the stored entry too.
                    HSItem[i] = Item;
                    HsItemAreaLength(Item);
                    // In this method the repaint request comes before the Modify notification,
                    // which is the reverse of the add methods.
                    if (HSItem[i].isVisble) {
                        //重绘矩形范围
                        this.Invalidate(this.ClientRectangle);
                    }
                    var e = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);

                    break;
                }
            }
            // The passed Item is returned whether or not a match was found; with no match the list
            // is unchanged, and nothing is repainted or reported.
            return Item;
        }

        /// <summary>
        /// 编辑圆形
        /// </summary>
        public DrawingItem HSModifyDrawEllipse(DrawTypeStyle DrawTypeStyle, string Key, string Name, string Group, PointF Start, PointF End, System.Drawing.Drawing2D.HatchStyle HatchSytle, Color color, Color Border, Color HatchBackColor, float BorderSize, int Alpha, bool isVisble, bool ismove, bool isSize, object Data, DataRow DataSource)
        {

            // i starts at -1 and changes only when a match is found, which decides which item the
            // return statement gives back.
            int i = -1;
            // Only the first entry with this Key is edited; the loop ends at the break after a
            // match.
            for (int L = 0, loopTo = HSItem.Count - 1; L <= loopTo; L++) {
                if (HSItem[L].Key == Key) {
                    // Fields are written straight into the stored item; isText is not among them,
                    // so it keeps its earlier value.
                    HSItem[L].typeStyle = DrawTypeStyle;
                    HSItem[L].Name = Name;
                    HSItem[L].Group = Group;
                    HSItem[L].Start = Start;
                    HSItem[L].End = End;
                    HSItem[L].hatch = HatchSytle;
                    HSItem[L].Colors = color;
                    HSItem[L].BorderColor = Border;
                    HSItem[L].Argb = Alpha;
                    HSItem[L].isVisble = isVisble;
                    HSItem[L].isMove = ismove;
                    HSItem[L].isSize = isSize;
                    HSItem[L].Data = Data;
                    HSItem[L].DataSource = DataSource;
                    HSItem[L].HatchBackColor = HatchBackColor;
                    HSItem[L].BorderSize = BorderSize;
                    HSItem[L].type = DrawType.Circle;
                    // The item's bounds are final at this point, so HsItemAreaLength sees the new
                    // Start and End.
                    HsItemAreaLength(HSItem[L]);
                    if (isVisble) {
                        //重绘矩形范围
                        this.Invalidate(this.ClientRectangle);
                    }

                    var e = new HSItemInfoChanged(HSItem[L], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);
                    i = L;
                    break;
                }
            }
            // When no item has this Key, i stays -1 and the method returns null without firing
            // any event.
            return i < 0 ? null : HSItem[i];
        }
        #endregion


        #region 矩形
        /// <summary>
        /// 添加或更新矩形
        /// </summary>
        public DrawingItem HSAddItemDrawRectangle(DrawTypeStyle DrawTypeStyle, string Key, string Name, string Group, PointF Start, PointF End, System.Drawing.Drawing2D.HatchBrush HatchSytle, Color color, Color Border, Color HatchBackColor, int Alpha, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
           
            // Same add-or-update flow as the general ellipse method, but the pattern arrives as a
            // HatchBrush, and HatchBackColor is stored as well.
            var isAdded = false;
            DrawingItem Item = null;


            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.typeStyle = DrawTypeStyle;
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
            Item.HatchBackColor = HatchBackColor;
            // Only the brush's HatchStyle is read; a null brush leaves hatch as it was, which for
            // a new item is the DrawingItem default.
            if (HatchSytle != null)
                Item.hatch = HatchSytle.HatchStyle;
            Item.isText = isText;
            Item.Colors = color;
            Item.BorderColor = Border;
            Item.Argb = Alpha;

            Item.BorderSize = BorderSize;
            // The kind is set to Rectangle even when an existing item with this Key was a circle
            // or a polygon, so an update can change the item's kind.
            Item.type = DrawType.Rectangle;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);

            // As in the other add methods, the Add flag is sent whether the item was created or
            // updated.
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }

            return Item;

        }


        /// <summary>
        /// 添加或更新图案填充矩形
        /// </summary>
        public DrawingItem HSAddItemDrawRectangleHatch(string Key, string Name, string Group, PointF Start, PointF End, System.Drawing.Drawing2D.HatchStyle HatchSytle, Color BorderColor, Color HatchForeColor, Color HatchBackColor, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            
            // Pattern variant for rectangles; Argb is not written, so an updated item keeps its
            // alpha.
            var isAdded = false;
            DrawingItem Item = null;
          
            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            // The hatch foreground colour is stored in Colors, and the back colour goes to
            // HatchBackColor.
            Item.Colors = HatchForeColor;
            Item.hatch = HatchSytle;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;

            Item.DataSource = DataSource;

            Item.BorderColor = BorderColor;
            Item.HatchBackColor = HatchBackColor;
            Item.BorderSize = BorderSize;
            Item.type = DrawType.Rectangle;
            // The style is fixed to PattenType, replacing any style the item had before.
            Item.typeStyle = DrawTypeStyle.PattenType;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// 添加或更新实心填充矩形
        /// </summary>
        public DrawingItem HSAddItemDrawRectangleFill(string Key, string Name, string Group, PointF Start, PointF End, Color FillColor, Color BorderColor, float BorderSize, int Alpha, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
           
            // Solid-fill variant for rectangles; hatch and HatchBackColor are not written.
            var isAdded = false;
            DrawingItem Item = null;
  
            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.BorderColor = BorderColor;
            Item.Colors = FillColor;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.isText = isText;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.BorderSize = BorderSize;
            Item.type = DrawType.Rectangle;
            // FillType is fixed and Alpha lands in Argb.
            Item.typeStyle = DrawTypeStyle.FillType;
            Item.Argb = Alpha;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// 添加或更新边框矩形
        /// </summary>
        public DrawingItem HSAddItemDrawRectangleBorder(string Key, string Name, string Group, PointF Start, PointF End, Color BorderColor, int Alpha, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            
            // Note the parameter order: here Alpha comes before BorderSize, whereas the
            // border-only ellipse method takes BorderSize before Alpha, so swapped arguments of
            // matching types compile without error.
            var isAdded = false;
            DrawingItem Item = null;
 
            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Start = Start;
            Item.End = End;
            Item.BorderColor = BorderColor;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.Argb = Alpha;
            Item.isText = isText;
            Item.BorderSize = BorderSize;
            Item.type = DrawType.Rectangle;
            // Only the border fields are written; typeStyle is set to BorderType and Colors is
            // never set.
            Item.typeStyle = DrawTypeStyle.BorderType;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;


        }

        /// <summary>
        /// 编辑矩形
        /// </summary>
        public DrawingItem HSModifyRectangle(DrawingItem Item)
        {
            // Same swap-in-by-reference behaviour as the ellipse overload, differing only in the
            // area it asks to repaint.
            for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                if (HSItem[i].Key == Item.Key) {
                    HSItem[i] = Item;
                    HsItemAreaLength(Item);
                    // The invalidated area is the rectangle HSTransRectangleF builds from the new
                    // Start and End, rather than the whole client area that the other modify
                    // methods use.
                    if (HSItem[i].isVisble) {
                        //重绘矩形范围
                        this.Invalidate(HSTransRectangleF(HSItem[i].Start, HSItem[i].End).ToRectangle());
                    }
                    var e = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);

                    break;
                }
            }
            // The passed object is returned even when no entry has its Key.
            return Item;
        }
        /// <summary>
        /// 编辑矩形
        /// </summary>
        public DrawingItem HSModifyRectangle(DrawTypeStyle DrawTypeStyle, string Key, string Name, string Group, PointF Start, PointF End, System.Drawing.Drawing2D.HatchStyle HatchSytle, Color color, Color Border, Color HatchBackColor, int Alpha, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            // Starts at -1 and is set only on a match, so it selects between null and the edited
            // item at the return.
            int i = -1;
            for (int L = 0, loopTo = HSItem.Count - 1; L <= loopTo; L++) {
                if (HSItem[L].Key == Key) {
                    // Unlike the ellipse overload, this one also writes isText, so every field the
                    // rectangle add methods set is overwritten here.
                    HSItem[L].typeStyle = DrawTypeStyle;
                    HSItem[L].Name = Name;
                    HSItem[L].Group = Group;
                    HSItem[L].Start = Start;
                    HSItem[L].End = End;
                    HSItem[L].hatch = HatchSytle;
                    HSItem[L].Colors = color;
                    HSItem[L].BorderColor = Border;
                    HSItem[L].Argb = Alpha;
                    HSItem[L].isVisble = isVisble;
                    HSItem[L].isMove = ismove;
                    HSItem[L].isSize = isSize;
                    HSItem[L].HatchBackColor = HatchBackColor;
                    HSItem[L].Data = Data;
                    HSItem[L].DataSource = DataSource;
                    HSItem[L].isText = isText;
                    HSItem[L].BorderSize = BorderSize;
                    HSItem[L].type = DrawType.Rectangle;
                    // Called after all writes, so any result it computes comes from the new
                    // bounds.
                    HsItemAreaLength(HSItem[L]);
                    if (isVisble) {
                        //重绘矩形范围
                        this.Invalidate(this.ClientRectangle);
                    }
                    var e = new HSItemInfoChanged(HSItem[L], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);
                    i = L;
                    break;
                }
            }
            // When no item has this Key, i stays -1, so the result is null.
            return i < 0 ? null : HSItem[i];
        }


        #endregion


        #region  多边形
        /// <summary>
        /// 编辑多边形
        /// </summary>
        public DrawingItem HSModifyDrawPolygon(DrawingItem Item)
        {
            // Swaps in the caller's polygon object, then rebuilds its bounding corners from its
            // points.
            for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                if (HSItem[i].Key == Item.Key) {
                    HSItem[i] = Item;
                    // Index 0 of HSPointMinMax(Item.Lines) becomes Start and index 1 becomes End;
                    // the call is repeated for each, so Lines is passed through twice.
                    HSItem[i].Start = HSPointMinMax(Item.Lines)[0];
                    HSItem[i].End = HSPointMinMax(Item.Lines)[1];
                    // The bounds are recomputed before this call so that it works on the corners
                    // derived from the current Lines, not on any stale Start and End the caller
                    // left in the object.
                    HsItemAreaLength(HSItem[i]);
                    if (HSItem[i].isVisble) {
                        //重绘矩形范围
                        this.Invalidate(this.ClientRectangle);
                    }
                    var e = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);

                    break;
                }
            }
            return Item;
        }
        /// <summary>
        /// 编辑多边形
        /// </summary>
        public DrawingItem HSModifyPolygon(string Key, string Name, string Group, PointF[] Lines, Color color, Color Border, float BorderSize, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            // Same -1 sentinel as the other in-place modify methods: it stays -1 unless the loop
            // finds the Key.
            int i = -1;
            for (int L = 0, loopTo = HSItem.Count - 1; L <= loopTo; L++) {
                if (HSItem[L].Key == Key) {
                    HSItem[L].Key = Key;
                    HSItem[L].Name = Name;
                    HSItem[L].Group = Group;
                    // Start and End are derived from the new Lines argument, so callers do not
                    // pass corners for polygons.
                    HSItem[L].Start = HSPointMinMax(Lines)[0];
                    HSItem[L].End = HSPointMinMax(Lines)[1];
                    HSItem[L].Lines = Lines;
                    HSItem[L].isVisble = isVisble;
                    HSItem[L].isMove = ismove;
                    HSItem[L].isSize = isSize;
                    HSItem[L].Data = Data;
                    HSItem[L].DataSource = DataSource;
                    HSItem[L].Argb = Argb;
                    HSItem[L].Colors = color;
                    HSItem[L].BorderColor = Border;
                    HSItem[L].BorderSize = BorderSize;
                    HSItem[L].isText = isText;
                    // typeStyle and hatch are not written, so a polygon edited here keeps whatever
                    // style and pattern it had before.
                    HSItem[L].type = DrawType.Polygon;
                    HsItemAreaLength(HSItem[L]);
                    if (isVisble) {
                        //重绘矩形范围
                        this.Invalidate(this.ClientRectangle);
                    }
                    var e = new HSItemInfoChanged(HSItem[L], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);
                    i = L;
                    break;
                }
            }
            // An unmatched Key returns null.
            return i < 0 ? null : HSItem[i];
        }

        /// <summary>
        /// 添加或更新多边形
        /// </summary>
        public DrawingItem HSAddItemDrawPolygon(string Key, string Name, string Group, PointF[] Lines, Color color, Color Border, float BorderSize, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
          
            // Add-or-update for polygons: the point array defines the shape, and the bounding
            // corners come from it.
            var isAdded = false;
            DrawingItem Item = null;

            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            // The array reference is stored as given, not copied, so changing the caller's array
            // afterwards changes the stored polygon's points, though not its Start and End.
            Item.Lines = Lines;
            Item.Start = HSPointMinMax(Lines)[0];
            Item.End = HSPointMinMax(Lines)[1];
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.Argb = Argb;
            Item.Colors = color;
            Item.BorderColor = Border;
            Item.BorderSize = BorderSize;
            Item.type = DrawType.Polygon;
            Item.isText = isText;
            // Polygons added through this method are always FillType, and hatch is not written.
            Item.typeStyle = DrawTypeStyle.FillType;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }
        /// <summary>
        /// 添加或更新图案填充多边形
        /// </summary>
        public DrawingItem HSAddItemDrawPolygonHatch(string Key, string Name, string Group, PointF[] Lines, System.Drawing.Drawing2D.HatchStyle Hatch, Color Border, Color HatchForeColor, Color HatchBackColor, float BorderSize, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
           
            // Pattern variant for polygons; Argb is not written, so an updated polygon keeps its
            // old alpha.
            var isAdded = false;
            DrawingItem Item = null;

           
            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            Item.Lines = Lines;
            Item.Start = HSPointMinMax(Lines)[0];
            Item.End = HSPointMinMax(Lines)[1];
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            // As with the other pattern methods, Colors holds the hatch foreground and
            // HatchBackColor the background.
            Item.Colors = HatchForeColor;
            Item.hatch = Hatch;
            Item.BorderColor = Border;
            Item.BorderSize = BorderSize;
            Item.isText = isText;
            Item.HatchBackColor = HatchBackColor;
            Item.type = DrawType.Polygon;
            // PattenType is fixed, replacing the FillType that the plain polygon method sets.
            Item.typeStyle = DrawTypeStyle.PattenType;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);

            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }


        /// <summary>
        /// 编辑复合多边形
        /// </summary>
        public DrawingItem HSModifyDrawMultiPolygon(DrawingItem Item)
        {
            // Same as the polygon overload: it swaps in the object and then recomputes Start and
            // End from its Lines.
            for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                if (HSItem[i].Key == Item.Key) {
                    HSItem[i] = Item;
                    HSItem[i].Start = HSPointMinMax(Item.Lines)[0];
                    HSItem[i].End = HSPointMinMax(Item.Lines)[1];
                    // Item and HSItem[i] are the same object after the swap, so passing Item here
                    // sees the recomputed bounds.
                    HsItemAreaLength(Item);
                    if (HSItem[i].isVisble) {
                        //重绘矩形范围
                        this.Invalidate(this.ClientRectangle);
                    }
                    var e = new HSItemInfoChanged(HSItem[i], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);

                    break;
                }
            }
            return Item;
        }
        /// <summary>
        /// 编辑复合多边形
        /// </summary>
        public DrawingItem HSModifyMultiPolygon(string Key, string Name, string Group, PointF[] Lines, Color color, Color Border, float BorderSize, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
            // In-place edit of a multi-polygon; an unmatched Key leaves i at -1.
            int i = -1;
            for (int L = 0, loopTo = HSItem.Count - 1; L <= loopTo; L++) {
                if (HSItem[L].Key == Key) {
                    HSItem[L].Key = Key;
                    HSItem[L].Name = Name;
                    HSItem[L].Start = HSPointMinMax(Lines)[0];
                    HSItem[L].End = HSPointMinMax(Lines)[1];
                    HSItem[L].Group = Group;
                    HSItem[L].Lines = Lines;
                    HSItem[L].isVisble = isVisble;
                    HSItem[L].isMove = ismove;
                    HSItem[L].isSize = isSize;
                    HSItem[L].Data = Data;
                    HSItem[L].DataSource = DataSource;
                    HSItem[L].Argb = Argb;
                    HSItem[L].Colors = color;
                    HSItem[L].BorderColor = Border;
                    HSItem[L].BorderSize = BorderSize;
                    // The kind is forced to MultiPolygon, so editing a plain polygon's Key through
                    // this method reclassifies it; typeStyle is not written.
                    HSItem[L].type = DrawType.MultiPolygon;
                    HSItem[L].isText = isText;
                    HsItemAreaLength(HSItem[L]);
                    if (isVisble) {
                        //重绘矩形范围
                        this.Invalidate(this.ClientRectangle);
                    }
                    var e = new HSItemInfoChanged(HSItem[L], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    Fire_HS_HSItemInfoChanged(e);
                    i = L;
                    break;
                }
            }
            // An unmatched Key returns null.
            return i < 0 ? null : HSItem[i];
        }


        /// <summary>
        /// 添加或更新复合多边形
        /// </summary>
        public DrawingItem HSAddItemDrawMultiPolygon(string Key, string Name, string Group, PointF[] Lines, Color color, Color Border, float BorderSize, int Argb, bool isVisble, bool ismove, bool isSize, bool isText, object Data, DataRow DataSource)
        {
           
            // Add-or-update for multi-polygons, the same as the polygon method except for the kind
            // it stores.
            var isAdded = false;
            DrawingItem Item = null;
            
            if (HSItemExist(Key)) {
                for (int i = 0, loopTo = HSItem.Count - 1; i <= loopTo; i++) {
                    if (HSItem[i].Key == Key) {
                        Item = HSItem[i];
                        break;
                    }
                }
            }
            if (Item == null) {
                Item = new DrawingItem();
                isAdded = true;
            }
            Item.Key = Key;
            Item.Name = Name;
            Item.Group = Group;
            // Start and End are taken from the Lines argument, so computing them before the Lines
            // field is assigned gives the same result.
            Item.Start = HSPointMinMax(Lines)[0];
            Item.End = HSPointMinMax(Lines)[1];
            Item.Lines = Lines;
            Item.isVisble = isVisble;
            Item.isMove = ismove;
            Item.isSize = isSize;
            Item.Data = Data;
            Item.DataSource = DataSource;
            Item.Argb = Argb;
            Item.Colors = color;
            Item.isText = isText;
            Item.BorderColor = Border;
            Item.BorderSize = BorderSize;
            // The kind and FillType are fixed together, so an existing item under this Key becomes
            // a filled multi-polygon.
            Item.type = DrawType.MultiPolygon;
            Item.typeStyle = DrawTypeStyle.FillType;
            if (isAdded)
                HSItem.Add(Item);
            HsItemAreaLength(Item);
            var e = new HSItemInfoChanged(Item, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            Fire_HS_HSItemInfoChanged(e);


            // Repaints the whole client area only when the stored item is visible.
            if (isVisble) {
                //重绘矩形范围
                this.Invalidate(this.ClientRectangle);
            }
            return Item;
        }

        #endregion
        #endregion

    }

}
