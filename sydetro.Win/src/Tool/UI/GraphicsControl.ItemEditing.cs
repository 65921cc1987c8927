/*
 * Finds, selects, edits and moves the drawing items held in HSItem, and converts drawing
 * coordinates to screen coordinates. Lookups scan HSItem in order and act on the first item whose
 * Key matches. Edits keep each item's Start/End bounding box in step with its Lines, then
 * invalidate the affected screen area, and several raise HSItemInfoChanged with
 * DrawItemInfoChangeType.Outside. HSItemMove needs MoveStart and a Sectpt entry holding the item's
 * points from before the drag. HSItemScreen reads the MStartPoint/MEndPoint fields, which the
 * single-point HSTransPointF refreshes in non-preview mode.
 */
namespace sydetro.Win.Tool.UI
{
    using sydetro.Type;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class GraphicsControl : PanelD
    {
        /// <summary>
        /// Returns the items whose points fall inside the part of the drawing now visible on
        /// screen. Only Rectangle, Circle, Line, MultiPolygon, Polygon and Triangle items are
        /// tested, so Text and any other type are never returned. With Mode true an item must lie
        /// wholly inside the view; with Mode false one point inside is enough. The view rectangle
        /// is built in drawing units, so item points are tested as stored, with no screen
        /// transform.
        /// </summary>
        public List<DrawingItem> HSItemScreen(bool Mode)
        {
            List<DrawingItem> list = new List<DrawingItem>();
            GraphicsPath graphicsPath = new GraphicsPath();
            PointF newPointF = new PointF();
            PointF tPointF = new PointF();
            PointF tMPointF = new PointF();
            // tMPointF is drawing units per screen pixel: the drawing span over its screen span.
            // MEndPoint - MStartPoint is (_Endpoint - _StartPoint) * _Mutiple, so this works out
            // to 1 / _Mutiple. Example: a drawing span of 1000 with _Mutiple 0.5 gives a screen
            // span of 500 and a ratio of 2.
            tMPointF.X = (this._Endpoint.X - this._StartPoint.X) / (this.MEndPoint.X - this.MStartPoint.X);
            tMPointF.Y = (this._Endpoint.Y - this._StartPoint.Y) / (this.MEndPoint.Y - this.MStartPoint.Y);
            // Top-left of the view in drawing units. Pixel 0, less the scroll offset
            // (AutoScrollPosition is zero or negative when scrolled), less the margin and ruler,
            // is scaled and then shifted by _StartPoint. Example: scroll -100, margin+ruler 30,
            // ratio 2 gives (0 + 100 - 30) * 2 + _StartPoint.X = 140 + _StartPoint.X.
            newPointF.X = (float)(0 - base.AutoScrollPosition.X - (this._Margin.X + this.RulerSize.X)) * tMPointF.X + this._StartPoint.X;
            newPointF.Y = (float)(0 - base.AutoScrollPosition.Y - (this._Margin.Y + this.RulerSize.Y)) * tMPointF.Y + this._StartPoint.Y;
            // Bottom-right of the view, by the same mapping applied to the control's Width and
            // Height.
            tPointF.X = (float)(base.Width - base.AutoScrollPosition.X - (this._Margin.X + this.RulerSize.X)) * tMPointF.X + this._StartPoint.X;
            tPointF.Y = (float)(base.Height - base.AutoScrollPosition.Y - (this._Margin.Y + this.RulerSize.Y)) * tMPointF.Y + this._StartPoint.Y;
            graphicsPath.Reset();
            graphicsPath.AddRectangle(new RectangleF(newPointF.X, newPointF.Y, tPointF.X - newPointF.X, tPointF.Y - newPointF.Y));
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                // Two-point shapes are judged only by their Start and End corners, not by their
                // outline.
                if (this.HSItem[i].type == DrawType.Rectangle || this.HSItem[i].type == DrawType.Circle || this.HSItem[i].type == DrawType.Line)
                {
                    if (Mode)
                    {
                        // Whole-item mode: both corners must be inside.
                        if (graphicsPath.IsVisible(this.HSItem[i].Start) && graphicsPath.IsVisible(this.HSItem[i].End))
                        {
                            list.Add(this.HSItem[i]);
                        }
                    }
                    else if (graphicsPath.IsVisible(this.HSItem[i].Start) || graphicsPath.IsVisible(this.HSItem[i].End))
                    {
                        list.Add(this.HSItem[i]);
                    }
                }
                else if (this.HSItem[i].type == DrawType.MultiPolygon || this.HSItem[i].type == DrawType.Polygon || this.HSItem[i].type == DrawType.Triangle)
                {
                    bool isAdd = false;
                    for (int j = 0; j < this.HSItem[i].Lines.Length; j++)
                    {
                        if (Mode)
                        {
                            if (graphicsPath.IsVisible(this.HSItem[i].Lines[j]))
                            {
                                isAdd = true;
                            }
                            else
                            {
                                isAdd = false;
                                break;
                            }
                        }
                        else if (graphicsPath.IsVisible(this.HSItem[i].Lines[j]))
                        {
                            isAdd = true;
                            break;
                        }
                        else
                        {
                            isAdd = false;
                        }
                    }
                    if (isAdd)
                    {
                        list.Add(this.HSItem[i]);
                    }
                }
            }
            return list;
        }

        
        /// <summary>
        /// 선택한 영역의 아이템을 찾아온다.
        /// </summary>
        /// <param name="Start">시작점</param>
        /// <param name="End">끝점</param>
        /// <param name="GroupName">찾을 그룹명</param>
        /// <param name="doClone">복사해서 반환</param>
        public System.Collections.Generic.List<DrawingItem> HSFindItem(System.Drawing.PointF Start, System.Drawing.PointF End, string GroupName = "", bool doClone = false)
        {
            List<DrawingItem> result = new List<DrawingItem>();
            GraphicsPath graphicsPath = new GraphicsPath();
            // Start and End may be any two opposite corners; Min and Abs normalise them, and the
            // cast truncates to whole numbers. Example: Start (50.7, 80), End (10, 20) gives x 10,
            // y 20, width 40, height 60.
            Rectangle selectFrame = new Rectangle((int)Math.Min(Start.X, End.X), (int)Math.Min(Start.Y, End.Y), (int)Math.Abs(Start.X - End.X), (int)Math.Abs(End.Y - Start.Y));
            graphicsPath.Reset();
            graphicsPath.AddRectangle(selectFrame);
            // The same selection rectangle as a float point array, used for the polygon tests
            // below. The int path above is used only for circles.
            System.Drawing.PointF[] inFrame = HSRectangleToPoints(Start, End);
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].isVisble)
                {
                    if (this.HSItem[i].isMove && this.HSItem[i].isSize)
                    {
                        // A circle is picked when either corner of its bounding box lies in the
                        // frame.
                        if (this.HSItem[i].type == DrawType.Circle)
                        {
                            if (graphicsPath.IsVisible(this.HSItem[i].Start) || graphicsPath.IsVisible(this.HSItem[i].End))
                            {
                                if (GroupName == "" || this.HSItem[i].Group == GroupName)
                                {
                                    
                                    DrawingItem addItem = this.HSItem[i];
                                    if (doClone)
                                    {
                                        addItem = new DrawingItem();
                                        iasm.Convert.CopyClass<DrawingItem>(this.HSItem[i], ref addItem, true);
                                    }
                                    result.Add(addItem);

                                }
                                    
                            }
                        }
                        else if ((this.HSItem[i].type == DrawType.Rectangle || this.HSItem[i].type == DrawType.Text) || this.HSItem[i].type == DrawType.Triangle)
                        {
                            if (iasm.Graphic.isPolygonAttached(inFrame, this.HSRectangleToPoints(this.HSItem[i].Start, this.HSItem[i].End), 0))
                            {
                                if (GroupName == "" || this.HSItem[i].Group == GroupName)
                                {
                                    DrawingItem addItem = this.HSItem[i];
                                    if (doClone)
                                    {
                                        addItem = new DrawingItem();
                                        iasm.Convert.CopyClass<DrawingItem>(this.HSItem[i], ref addItem, true);
                                    }
                                    result.Add(addItem);
                                }
                            }
                        }
                        else if (iasm.Graphic.isPolygonAttached(inFrame, this.HSItem[i].Lines, 0))
                        {
                            if (GroupName == "" || this.HSItem[i].Group == GroupName)
                            {
                                DrawingItem addItem = this.HSItem[i];
                                if (doClone)
                                {
                                    addItem = new DrawingItem();
                                    iasm.Convert.CopyClass<DrawingItem>(this.HSItem[i], ref addItem, true);
                                }
                                result.Add(addItem);
                            }
                        }
                    }
                }
            }
            return result;
        }

        
        /// <summary>
        /// Matches item Name case-insensitively against the normalised Key. It returns that
        /// normalised Key, not the stored Name, or an empty string when nothing matches. Only the
        /// Key side goes through ToTrimLower; Name is only lowered, so a Name with surrounding
        /// spaces will not match.
        /// </summary>
        public string HSItemTitle(string Key)
        {
            Key = Key.ToTrimLower();
            string result = "";
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Name.ToLower() == Key)
                {
                    result = Key;
                    break;
                }
            }
            return result;
        }

        
        /// <summary>
        /// Exact, case-sensitive Key match. Returns the live instance from HSItem, or null when no
        /// key matches.
        /// </summary>
        public DrawingItem HSGetItemData(string Key)
        {
            DrawingItem result = null;
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key == Key)
                {
                    result = this.HSItem[i];
                    return result;
                }
            }
            return null;
        }

        
        /// <summary>
        /// 해당 그룹의 모든 도형을 가져온다.
        /// </summary>
        /// <param name="Group">그룹명</param>
        public List<DrawingItem> HSGetItemGroupData(string Group)
        {
            List<DrawingItem> drawList = new List<DrawingItem>();
            DrawingItem addItem = new DrawingItem();
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Group.ToTrimLower() == Group.ToTrimLower())
                {
                    addItem = this.HSItem[i];
                    drawList.Add(addItem);
                }
            }
            return drawList;
        }

        
        /// <summary>
        /// Selects at most one item. The current selection is cleared first, so with no match the
        /// control ends with nothing selected. In that case the change check and the repaint below
        /// are skipped.
        /// </summary>
        public void HSItemSelect(string Key)
        {
            Key = Key.ToTrimLower();
            this.HSItemSelectClear();
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key.ToTrimLower() == Key)
                {
                    this.SelectedItem.Add(this.HSItem[i]);
                    this.isSelectitem = true;
                    this.CheckFireChange(this.SelectedItem);
                    base.Invalidate(base.ClientRectangle);
                    break;
                }
            }
        }

        
        /// <summary>
        /// Replaces the selection with the items whose keys are listed, case-sensitive. Only items
        /// that can be moved or resized are taken. The inner check on SelectedItem keeps each key
        /// once, even when keys repeat or HSItem holds two items with one key. isSelectitem is only
        /// ever set to true here, never reset.
        /// </summary>
        public void HSItemMulitSelect(string[] keys)
        {
            this.SelectedItem.Clear();
            for (int i = 0; i < keys.Length; i++)
            {
                for (int j = 0; j < this.HSItem.Count; j++)
                {
                    if (this.HSItem[j].Key == keys[i] && (this.HSItem[j].isMove || this.HSItem[j].isSize))
                    {
                        bool isEqual = false;
                        for (int k = 0; k < this.SelectedItem.Count; k++)
                        {
                            isEqual = (this.SelectedItem[k].Key == this.HSItem[j].Key);
                            if (isEqual)
                            {
                                break;
                            }
                        }
                        if (!isEqual)
                        {
                            this.isSelectitem = true;
                            this.SelectedItem.Add(this.HSItem[j]);
                        }
                    }
                }
            }
            // The change check runs only once LastChangeSelItem holds a value; the repaint always
            // happens.
            DrawingItem[] drawingItem = this.LastChangeSelItem;
            if (drawingItem != null)
            {
                this.CheckFireChange(this.SelectedItem);
            }
            base.Invalidate(base.ClientRectangle);
        }

        
        /// <summary>
        /// Stores the passed instance itself, with no check for an existing Key, and raises an Add
        /// notification.
        /// </summary>
        public DrawingItem HsItemAdd(DrawingItem Item)
        {
            DrawingItem AddItem = Item;
            this.HSItem.Add(AddItem);
            HSItemInfoChanged e = new HSItemInfoChanged(AddItem, ItemChangeFlag.Add, DrawItemInfoChangeType.Outside);
            this.Fire_HS_HSItemInfoChanged(e);
            return AddItem;
        }

        
        /// <summary>
        /// Replaces the first item with a matching Key by the passed instance. Line, Polygon and
        /// MultiPolygon get Start/End recomputed from their Lines through HSPointMinMax; other
        /// types keep the Start/End the caller set. Returns null and does nothing when no key
        /// matches. No HSItemInfoChanged is raised here, unlike HSItemPointChange.
        /// </summary>
        public DrawingItem HsItemModify(DrawingItem Item)
        {
            DrawingItem Result = null;
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key != Item.Key)
                    continue;

                this.HSItem[i] = Item;
                switch (Item.type)
                {
                    case DrawType.Line:
                    {
                        this.HSItem[i].Start = this.HSPointMinMax(Item.Lines)[0];
                        this.HSItem[i].End = this.HSPointMinMax(Item.Lines)[1];
                        break;
                    }

                    case DrawType.Polygon:
                    {
                        this.HSItem[i].Start = this.HSPointMinMax(Item.Lines)[0];
                        this.HSItem[i].End = this.HSPointMinMax(Item.Lines)[1];
                        break;
                    }

                    case DrawType.MultiPolygon:
                    {
                        this.HSItem[i].Start = this.HSPointMinMax(Item.Lines)[0];
                        this.HSItem[i].End = this.HSPointMinMax(Item.Lines)[1];
                        break;
                    }
                }
                // Area and length values are recomputed after the bounding box is final.
                this.HsItemAreaLength(this.HSItem[i]);
                base.Invalidate(base.ClientRectangle);
                Result = this.HSItem[i];
                break;
            }
            return Result;
        }

        
        /// <summary>
        /// Moves one item during a drag. The offset is Point - MoveStart, applied to the points
        /// stored for the item in Sectpt before the drag began. Example: snapshot Start (100, 100),
        /// MoveStart (10, 10), Point (15, 30) gives movePoint (-5, -20), so Start becomes (105,
        /// 120). Outside GridMode, every branch except Polygon's needs a Sectpt entry for Key.
        /// Without one SectPoints stays null and indexing it throws.
        /// </summary>
        public void HSItemMove(string Key, PointF Point, bool isInvalidate, bool GridMode = false)
        {
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key != Key)
                    continue;
                if (this.HSItem[i].type == DrawType.Text)
                {
                    // These locals hide the MStartPoint/MEndPoint fields inside this block. They
                    // keep the old box so its screen area can be repainted after the move.
                    PointF MStartPoint = this.HSItem[i].Start;
                    PointF MEndPoint = this.HSItem[i].End;
                    PointF movePoint = new PointF();
                    movePoint.X = this.MoveStart.X - Point.X;
                    movePoint.Y = this.MoveStart.Y - Point.Y;
                    PointF[] SectPoints = null;
                    // Grid mode puts Start exactly on Point and rebuilds End from RectangleArea,
                    // so the size is kept.
                    if (GridMode)
                    {
                        this.HSItem[i].Start = Point;
                        this.HSItem[i].End.X = Point.X + this.HSItem[i].RectangleArea.Width;
                        this.HSItem[i].End.Y = Point.Y + this.HSItem[i].RectangleArea.Height;
                    }
                    else
                    {
                        for (int j = 0; j < this.Sectpt.Count; j++)
                        {
                            if (this.Sectpt[j].Item.Key == Key)
                            {
                                SectPoints = new PointF[2];
                                SectPoints[0] = this.Sectpt[j].Points[0];
                                SectPoints[1] = this.Sectpt[j].Points[1];
                                break;
                            }
                        }
                        this.HSItem[i].Start.X = SectPoints[0].X - movePoint.X;
                        this.HSItem[i].Start.Y = SectPoints[0].Y - movePoint.Y;
                        this.HSItem[i].End.X = SectPoints[1].X - movePoint.X;
                        this.HSItem[i].End.Y = SectPoints[1].Y - movePoint.Y;
                    }
                    if (isInvalidate)
                    {
                        // Old and new areas are repainted with a 25-unit pad around the old box
                        // and 100 around the new one, in drawing units before the transform. When
                        // isInvalidate is false the whole control is repainted instead.
                        base.Invalidate(this.HSTransRectangleF(new PointF(MStartPoint.X - 25f, MStartPoint.Y - 25f), new PointF(MEndPoint.X + 25f, MEndPoint.Y + 25f)).ToRectangle());
                        base.Invalidate(this.HSTransRectangleF(new PointF(this.HSItem[i].Start.X - 100f, this.HSItem[i].Start.Y - 100f), new PointF(this.HSItem[i].End.X + 100f, this.HSItem[i].End.Y + 100f)).ToRectangle());
                    }
                    else
                    {
                        base.Invalidate(new Rectangle(0, 0, base.Width, base.Height));
                    }
                    return;
                }
                if (this.HSItem[i].type == DrawType.Rectangle)
                {
                    PointF MStartPoint = this.HSItem[i].Start;
                    PointF MEndPoint = this.HSItem[i].End;
                    PointF movePoint = new PointF();
                    movePoint.X = this.MoveStart.X - Point.X;
                    movePoint.Y = this.MoveStart.Y - Point.Y;
                    PointF[] SectPoints = null;
                    if (GridMode)
                    {
                        this.HSItem[i].Start = Point;
                        this.HSItem[i].End.X = Point.X + this.HSItem[i].RectangleArea.Width;
                        this.HSItem[i].End.Y = Point.Y + this.HSItem[i].RectangleArea.Height;
                    }
                    else
                    {
                        for (int j = 0; j < this.Sectpt.Count; j++)
                        {
                            if (this.Sectpt[j].Item.Key == Key)
                            {
                                SectPoints = new PointF[2];
                                SectPoints[0] = this.Sectpt[j].Points[0];
                                SectPoints[1] = this.Sectpt[j].Points[1];
                                break;
                            }
                        }
                        this.HSItem[i].Start.X = SectPoints[0].X - movePoint.X;
                        this.HSItem[i].Start.Y = SectPoints[0].Y - movePoint.Y;
                        this.HSItem[i].End.X = SectPoints[1].X - movePoint.X;
                        this.HSItem[i].End.Y = SectPoints[1].Y - movePoint.Y;
                    }
                    if (isInvalidate)
                    {
                        // Rectangles repaint a 100-unit pad around both the old and the new box.
                        base.Invalidate(this.HSTransRectangleF(new PointF(MStartPoint.X - 100f, MStartPoint.Y - 100f), new PointF(MEndPoint.X + 100f, MEndPoint.Y + 100f)).ToRectangle());
                        base.Invalidate(this.HSTransRectangleF(new PointF(this.HSItem[i].Start.X - 100f, this.HSItem[i].Start.Y - 100f), new PointF(this.HSItem[i].End.X + 100f, this.HSItem[i].End.Y + 100f)).ToRectangle());
                    }
                    else
                    {
                        base.Invalidate(new Rectangle(0, 0, base.Width, base.Height));
                    }
                    return;
                }
                if (this.HSItem[i].type == DrawType.Circle)
                {
                    PointF MStartPoint = this.HSItem[i].Start;
                    PointF MEndPoint = this.HSItem[i].End;
                    PointF movePoint = new PointF();
                    movePoint.X = this.MoveStart.X - Point.X;
                    movePoint.Y = this.MoveStart.Y - Point.Y;
                    PointF[] SectPoints = null;
                    if (GridMode)
                    {
                        this.HSItem[i].Start = Point;
                        this.HSItem[i].End.X = Point.X + this.HSItem[i].RectangleArea.Width;
                        this.HSItem[i].End.Y = Point.Y + this.HSItem[i].RectangleArea.Height;
                    }
                    else
                    {
                        for (int j = 0; j < this.Sectpt.Count; j++)
                        {
                            if (this.Sectpt[j].Item.Key == Key)
                            {
                                SectPoints = new PointF[2];
                                SectPoints[0] = this.Sectpt[j].Points[0];
                                SectPoints[1] = this.Sectpt[j].Points[1];
                                break;
                            }
                        }
                        this.HSItem[i].Start.X = SectPoints[0].X - movePoint.X;
                        this.HSItem[i].Start.Y = SectPoints[0].Y - movePoint.Y;
                        this.HSItem[i].End.X = SectPoints[1].X - movePoint.X;
                        this.HSItem[i].End.Y = SectPoints[1].Y - movePoint.Y;
                    }
                    if (isInvalidate)
                    {
                        // Circles repaint a 500-unit pad around both boxes.
                        base.Invalidate(this.HSTransRectangleF(new PointF(MStartPoint.X - 500f, MStartPoint.Y - 500f), new PointF(MEndPoint.X + 500f, MEndPoint.Y + 500f)).ToRectangle());
                        base.Invalidate(this.HSTransRectangleF(new PointF(this.HSItem[i].Start.X - 500f, this.HSItem[i].Start.Y - 500f), new PointF(this.HSItem[i].End.X + 500f, this.HSItem[i].End.Y + 500f)).ToRectangle());
                    }
                    else
                    {
                        base.Invalidate(base.ClientRectangle);
                    }
                    return;
                }
                if (this.HSItem[i].type == DrawType.Triangle)
                {
                    PointF MStartPoint = this.HSItem[i].Start;
                    PointF MEndPoint = this.HSItem[i].End;
                    PointF movePoint = new PointF();
                    movePoint.X = this.MoveStart.X - Point.X;
                    movePoint.Y = this.MoveStart.Y - Point.Y;
                    PointF[] SectPoints = null;
                    if (GridMode)
                    {
                        this.HSItem[i].Start = Point;
                        this.HSItem[i].End.X = Point.X + this.HSItem[i].RectangleArea.Width;
                        this.HSItem[i].End.Y = Point.Y + this.HSItem[i].RectangleArea.Height;
                    }
                    else
                    {
                        for (int j = 0; j < this.Sectpt.Count; j++)
                        {
                            if (this.Sectpt[j].Item.Key == Key)
                            {
                                SectPoints = new PointF[2];
                                SectPoints[0] = this.Sectpt[j].Points[0];
                                SectPoints[1] = this.Sectpt[j].Points[1];
                                break;
                            }
                        }
                        this.HSItem[i].Start.X = SectPoints[0].X - movePoint.X;
                        this.HSItem[i].Start.Y = SectPoints[0].Y - movePoint.Y;
                        this.HSItem[i].End.X = SectPoints[1].X - movePoint.X;
                        this.HSItem[i].End.Y = SectPoints[1].Y - movePoint.Y;
                    }
                    if (isInvalidate)
                    {
                        // Triangles move like rectangles and use the same 100-unit pad.
                        base.Invalidate(this.HSTransRectangleF(new PointF(MStartPoint.X - 100f, MStartPoint.Y - 100f), new PointF(MEndPoint.X + 100f, MEndPoint.Y + 100f)).ToRectangle());
                        base.Invalidate(this.HSTransRectangleF(new PointF(this.HSItem[i].Start.X - 100f, this.HSItem[i].Start.Y - 100f), new PointF(this.HSItem[i].End.X + 100f, this.HSItem[i].End.Y + 100f)).ToRectangle());
                    }
                    else
                    {
                        base.Invalidate(new Rectangle(0, 0, base.Width, base.Height));
                    }
                    return;
                }
                if (this.HSItem[i].type == DrawType.Polygon)
                {
                    // RePoint starts as the item's own Lines array, so the non-grid branch writes
                    // the new vertices into that existing array.
                    PointF[] RePoint = this.HSItem[i].Lines;
                    PointF movePoint = new PointF();
                    movePoint.X = this.MoveStart.X - Point.X;
                    movePoint.Y = this.MoveStart.Y - Point.Y;
                    PointF[] SectPoints = null;
                    for (int j = 0; j < this.Sectpt.Count; j++)
                    {
                        if (this.Sectpt[j].Item.Key == Key)
                        {
                            // The snapshot is copied, so the grid layout below can overwrite
                            // SectPoints without changing the stored Sectpt entry.
                            SectPoints = new PointF[this.Sectpt[j].Points.Length];
                            this.Sectpt[j].Points.CopyTo(SectPoints, 0);
                            break;
                        }
                    }
                    if (GridMode)
                    {
                        // SectPoint holds the distance of each later vertex from vertex 0.
                        // Vertex 0 is placed on Point and
                        // the others are laid out at the absolute distances, to the right and
                        // below it.
                        PointF[] SectPoint = new PointF[SectPoints.Length];
                        for (int k = 1; k < SectPoints.Length; k++)
                        {
                            SectPoint[k].X = SectPoints[0].X - SectPoints[k].X;
                            SectPoint[k].Y = SectPoints[0].Y - SectPoints[k].Y;
                        }
                        // Example: vertices (0,0), (10,-5), (4,8) with Point (50,50) give
                        // distances (-10,5) and (-4,-8). After Abs this produces (50,50), (60,55),
                        // (54,58). Vertex 0 is written first, so the later vertices use the new
                        // base.
                        for (int k = 0; k < SectPoints.Length; k++)
                        {
                            if (k == 0)
                            {
                                SectPoints[k] = Point;
                            }
                            else
                            {
                                SectPoints[k].X = SectPoints[0].X + Math.Abs(SectPoint[k].X);
                                SectPoints[k].Y = SectPoints[0].Y + Math.Abs(SectPoint[k].Y);
                            }
                        }
                        RePoint = SectPoints;
                    }
                    else
                    {
                        // Each vertex is its pre-drag position shifted by the drag offset.
                        for (int k = 0; k < SectPoints.Length; k++)
                        {
                            RePoint[k].X = SectPoints[k].X - movePoint.X;
                            RePoint[k].Y = SectPoints[k].Y - movePoint.Y;
                        }
                    }
                    // The bounding box is rebuilt from the moved vertices. Polygons always repaint
                    // the whole client area, whatever isInvalidate says.
                    this.HSItem[i].Start = this.HSPointMinMax(RePoint)[0];
                    this.HSItem[i].End = this.HSPointMinMax(RePoint)[1];
                    this.HSItem[i].Lines = RePoint;
                    base.Invalidate(base.ClientRectangle);
                    return;
                }
                else
                {
                    // Line, MultiPolygon and any other type land here, moved vertex by vertex like
                    // polygons but without grid snapping.
                    PointF[] RePoint = this.HSItem[i].Lines;
                    PointF movePoint = new PointF();
                    movePoint.X = this.MoveStart.X - Point.X;
                    movePoint.Y = this.MoveStart.Y - Point.Y;
                    PointF MStartPoint = this.HSItem[i].Start;
                    PointF MEndPoint = this.HSItem[i].End;
                    PointF[] SectPoints = null;
                    for (int j = 0; j < this.Sectpt.Count; j++)
                    {
                        if (this.Sectpt[j].Item.Key == Key)
                        {
                            SectPoints = new PointF[2];
                            // SectPoints refers to the Sectpt entry's own array, not a copy. It
                            // must hold at least as many points as the item's Lines, because the
                            // loop runs over RePoint.Length.
                            SectPoints = this.Sectpt[j].Points;
                            break;
                        }
                    }
                    for (int k = 0; k < RePoint.Length; k++)
                    {
                        RePoint[k].X = SectPoints[k].X - movePoint.X;
                        RePoint[k].Y = SectPoints[k].Y - movePoint.Y;
                    }
                    this.HSItem[i].Start = this.HSPointMinMax(RePoint)[0];
                    this.HSItem[i].End = this.HSPointMinMax(RePoint)[1];
                    this.HSItem[i].Lines = RePoint;
                    if (isInvalidate)
                    {
                        base.Invalidate(this.HSTransRectangleF(new PointF(this.HSItem[i].Start.X - 100f, this.HSItem[i].Start.Y - 100f), new PointF(this.HSItem[i].End.X + 100f, this.HSItem[i].End.Y + 100f)).ToRectangle());
                        base.Invalidate(this.HSTransRectangleF(new PointF(MStartPoint.X - 100f, MStartPoint.Y - 100f), new PointF(MEndPoint.X + 100f, MEndPoint.Y + 100f)).ToRectangle());
                    }
                    else
                    {
                        // The false argument repaints the client area without invalidating child
                        // controls.
                        base.Invalidate(base.ClientRectangle, false);
                    }
                    return;
                }
            }
        }

        
        /// <summary>
        /// Sets visibility on the first item with a matching Key. Only the screen rectangle of its
        /// Start/End box is repainted.
        /// </summary>
        public void HSItemVisible(string Key, bool isVisble)
        {
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key == Key)
                {
                    this.HSItem[i].isVisble = isVisble;
                    base.Invalidate(this.HSTransRectangleF(this.HSItem[i].Start, this.HSItem[i].End).ToRectangle());
                    break;
                }
            }
        }

        public void HSItemKeyChange(string Key)
        {
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key == Key)
                {
                    this.HSItem[i].Key = Key;
                    // Raises a Modify notification for the first item with a matching Key. No
                    // event is raised when no key matches.
                    HSItemInfoChanged e = new HSItemInfoChanged(this.HSItem[i], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    this.Fire_HS_HSItemInfoChanged(e);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the geometry of the first item with a matching Key. Polygon, Line and
        /// MultiPolygon store the passed array by reference as Lines and take Start/End from
        /// HSPointMinMax. Every other type uses Lines[0] and Lines[1] directly as Start and End, so
        /// at least two points are needed. Area and length are recomputed, and a Modify event is
        /// always raised, whether or not a repaint was requested.
        /// </summary>
        public void HSItemPointChange(string Key, PointF[] Lines, bool isInvalidate)
        {
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key == Key)
                {
                    if (this.HSItem[i].type == DrawType.Polygon)
                    {
                        this.HSItem[i].type = DrawType.Polygon;
                        this.HSItem[i].Start = this.HSPointMinMax(Lines)[0];
                        this.HSItem[i].End = this.HSPointMinMax(Lines)[1];
                        this.HSItem[i].Lines = Lines;
                    }
                    else if (this.HSItem[i].type == DrawType.Line)
                    {
                        this.HSItem[i].type = DrawType.Line;
                        this.HSItem[i].Lines = Lines;
                        this.HSItem[i].Start = this.HSPointMinMax(Lines)[0];
                        this.HSItem[i].End = this.HSPointMinMax(Lines)[1];
                    }
                    else if (this.HSItem[i].type == DrawType.MultiPolygon)
                    {
                        this.HSItem[i].type = DrawType.MultiPolygon;
                        this.HSItem[i].Start = this.HSPointMinMax(Lines)[0];
                        this.HSItem[i].End = this.HSPointMinMax(Lines)[1];
                        this.HSItem[i].Lines = Lines;
                    }
                    else
                    {
                        this.HSItem[i].Start = Lines[0];
                        this.HSItem[i].End = Lines[1];
                    }
                    this.HsItemAreaLength(this.HSItem[i]);
                    if (isInvalidate)
                    {
                        this.HSItemRefresh(Key);
                    }
                    HSItemInfoChanged e = new HSItemInfoChanged(this.HSItem[i], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                    this.Fire_HS_HSItemInfoChanged(e);
                    break;
                }
            }
        }

        /// <summary>
        /// Joins several items into one. Items are sorted by Start.X; the ordering is stable, so
        /// ties keep input order. The leftmost item survives, and its Lines are followed by the
        /// points of each later item in that order. Each later item is dropped from the selection,
        /// which raises a select-changed event. It then gets a PGMClear notification and is removed
        /// from HSItem. Finally the joined points are written to the survivor through
        /// HSItemPointChange.
        /// </summary>
        public DrawingItem HsItemLinesMerge(DrawingItem[] MergeItem)
        {
            bool isFirst = true;
            DrawingItem aItem = null;
            List<PointF> connects = new List<PointF>();
            try
            {
                IEnumerable<DrawingItem> xMergeitems = from DrawingItem in MergeItem
                                                       orderby DrawingItem.Start.X
                                                       select DrawingItem;
                foreach (DrawingItem item in xMergeitems)
                {
                    if (isFirst)
                    {
                        // Example: A (Start.X 5, points a1 a2) and B (Start.X 0, points b1 b2) are
                        // sorted as B, A. B survives with b1 b2 a1 a2, and A is removed.
                        aItem = item;
                        for (int i = 0; i < aItem.Lines.Length; i++)
                        {
                            connects.Add(aItem.Lines[i]);
                        }
                        isFirst = false;
                        continue;
                    }
                    else
                    {
                        for (int i = 0; i < item.Lines.Length; i++)
                        {
                            connects.Add(item.Lines[i]);
                        }
                        for (int i = 0; i < this.HSItem.Count; i++)
                        {
                            if (this.HSItem[i].Key == item.Key)
                            {
                                for (int j = 0; j < this.SelectedItem.Count; j++)
                                {
                                    if (item.Key == this.SelectedItem[j].Key)
                                    {
                                        this.SelectedItem.RemoveAt(j);
                                        HSItemSelectChanged Item = new HSItemSelectChanged(this.SelectedItem.ToArray());
                                        this.Fire_HS_ItemSelectChanged(Item);
                                        break;
                                    }
                                }
                                // The PGMClear event is raised while the item is still in HSItem,
                                // then the item is removed.
                                HSItemInfoChanged e = new HSItemInfoChanged(this.HSItem[i], ItemChangeFlag.PGMClear, DrawItemInfoChangeType.Outside);
                                this.Fire_HS_HSItemInfoChanged(e);
                                this.HSItem.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
                // With an empty input, aItem stays null and this call throws. The exception is
                // caught below, shown in a message box, and null is returned.
                this.HSItemPointChange(aItem.Key, connects.ToArray(), true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("함수명(HsItemLinesMerge) : " + ex.Message);
            }
            return aItem;
        }

        public DrawingItem HsItemLinesMerge(System.Collections.Generic.List<DrawingItem> MergeItem)
        {
            return this.HsItemLinesMerge(MergeItem.ToArray());
        }

        /// <summary>
        /// Each key is resolved with HSGetItemData. An unknown key adds null, which makes the sort
        /// fail inside the try block, so the error goes to the message box.
        /// </summary>
        public DrawingItem HsItemLinesMerge(string[] Key)
        {
            List<DrawingItem> MItem = new List<DrawingItem>();
            for (int i = 0; i < Key.Length; i++)
            {
                MItem.Add(this.HSGetItemData(Key[i]));
            }
            return this.HsItemLinesMerge(MItem);
        }

        
        /// <summary>
        /// Treats the size as a point: Width is used as X and Height as Y.
        /// </summary>
        public PointF HSTransPointF(SizeF CurrentPoint)
        {
            return this.HSTransPointF(new PointF(CurrentPoint.Width, CurrentPoint.Height));
        }

        
        /// <summary>
        /// Array form of the drawing-to-screen transform. Unlike the single-point form, it does not
        /// refresh MStartPoint/MEndPoint. In preview mode there is no zoom or scroll: points are
        /// shifted by _StartPoint and offset by margin plus ruler.
        /// </summary>
        public PointF[] HSTransPointF(PointF[] CurrentPoint)
        {
            PointF[] AutoScrollPoint = new PointF[CurrentPoint.Length];
            for (int i = 0; i < CurrentPoint.Length; i++)
            {
                if (this.isPreviewSeq)
                {
                    AutoScrollPoint[i].X = CurrentPoint[i].X - this._StartPoint.X + (this._Margin.X + this.RulerSize.X);
                    AutoScrollPoint[i].Y = CurrentPoint[i].Y - this._StartPoint.Y + (this._Margin.Y + this.RulerSize.Y);
                }
                else
                {
                    // Screen = (p - _StartPoint) * _Mutiple + scroll + margin + ruler. Example:
                    // p.X 120, _StartPoint.X 100, _Mutiple.X 2, scroll -30, margin+ruler 40 gives
                    // 40 - 30 + 40 = 50.
                    AutoScrollPoint[i].X = CurrentPoint[i].X * this._Mutiple.X - this._StartPoint.X * this._Mutiple.X + (float)base.AutoScrollPosition.X + (this._Margin.X + this.RulerSize.X);
                    AutoScrollPoint[i].Y = CurrentPoint[i].Y * this._Mutiple.Y - this._StartPoint.Y * this._Mutiple.Y + (float)base.AutoScrollPosition.Y + (this._Margin.Y + this.RulerSize.Y);
                }
            }
            return AutoScrollPoint;
        }
        /// <summary>
        /// 도면이나 이미지 실제크기를 화면단위의 크기로 변환
        /// </summary>
        /// <param name="CurrentPoint">도면이나 이미지의 실제크기</param>
        public PointF HSTransPointF(PointF CurrentPoint)
        {
            PointF AutoScrollPoint = new PointF();
            
            if (isPreviewSeq)
            {
                AutoScrollPoint.X = CurrentPoint.X + (_Margin.X + RulerSize.X) - this._StartPoint.X;
                AutoScrollPoint.Y = CurrentPoint.Y + (_Margin.Y + RulerSize.Y) - this._StartPoint.Y;
            }
            else
            {
                // Same formula as the array form; the terms are only ordered differently.
                AutoScrollPoint.X = CurrentPoint.X * _Mutiple.X + base.AutoScrollPosition.X + (_Margin.X + RulerSize.X) - this._StartPoint.X * _Mutiple.X;
                AutoScrollPoint.Y = CurrentPoint.Y * _Mutiple.Y + base.AutoScrollPosition.Y + (_Margin.Y + RulerSize.Y) - this._StartPoint.Y * _Mutiple.Y;
                // MStartPoint always comes out as margin plus ruler, because the two _StartPoint
                // terms cancel. MEndPoint is the drawing span times _Mutiple plus the same offset.
                // Neither includes scroll, and HSItemScreen uses both to get its pixel-to-drawing
                // ratio.
                MStartPoint.X = this._StartPoint.X * _Mutiple.X - this._StartPoint.X * _Mutiple.X + (_Margin.X + RulerSize.X);
                MStartPoint.Y = this._StartPoint.Y * _Mutiple.Y - this._StartPoint.Y * _Mutiple.Y + (_Margin.Y + RulerSize.Y);
                MEndPoint.X = this._Endpoint.X * _Mutiple.X - this._StartPoint.X * _Mutiple.X + (_Margin.X + RulerSize.X);
                MEndPoint.Y = this._Endpoint.Y * _Mutiple.Y - this._StartPoint.Y * _Mutiple.Y + (_Margin.Y + RulerSize.Y);
            }
            return AutoScrollPoint;
        }

        /// <summary>
        /// Zoomed drawing-to-screen transform without the scroll offset and without a preview case.
        /// Example: p.X 120, _StartPoint.X 100, _Mutiple.X 2, margin+ruler 40 gives 80.
        /// </summary>
        private PointF ZoomTransPointF(PointF CurrentPoint)
        {
            return new PointF()
            {
                X = CurrentPoint.X * this._Mutiple.X + (this._Margin.X + this.RulerSize.X) - this._StartPoint.X * this._Mutiple.X,
                Y = CurrentPoint.Y * this._Mutiple.Y + (this._Margin.Y + this.RulerSize.Y) - this._StartPoint.Y * this._Mutiple.Y
            };
        }

    }
}
