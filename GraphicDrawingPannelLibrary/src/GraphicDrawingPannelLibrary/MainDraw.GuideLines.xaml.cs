/*
 * Extends the drawing control with helpers for the selection and for the canvas overlays:
 * undo-list captions, printing and screen capture, a keyed tag store, rotation and flipping of
 * selected shapes, background painting, and margin and support guide lines. The four margin lines
 * are Paths that share their LineGeometry fields. MarginLineInit attaches them to TopPannel, and
 * SETMarginLine repositions them from CurrentOption. The CalCulSupportMarginLine methods read
 * those same geometries to snap a moved rectangle's origin. Support lines are Paths whose Tag
 * carries a SupportLineInfo, and the list is written back to the Screen's "SupportLines" tag on
 * init, add and delete. The rotation commands change each eligible shape first, then queue the
 * selection refresh and the undo record at ContextIdle priority.
 */
using System.Collections.Generic;
using sydetro;
using sydetro.Base;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Linq;
using sydetro.Wpf.Graph;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace GraphicDrawingPannelLibrary
{
    using sydetro.Type;
    using Type = System.Type;
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        #region Private & Public Value

        /// <summary>
        /// Builds the comma-separated caption for an undo-list row: object name, key, then
        /// TextData. items must hold at least one element, and only the first element supplies the
        /// name and key.
        /// </summary>
        string UndoListViewText(List<ShapeEx> items, string TextData)
        {
            string Result = "";
            if (items.Count == 1)
            {
                // A single plain item shows its object name and key. For example, name "Rect1",
                // key 12 and TextData "Move" give "Rect1,12,Move".
                if (items[0].ItemType == GroupTypes.Item)
                {
                    string Name = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(items[0].ObjectData));
                    string strKey = ObjectFunc.GetObjectKey(items[0].ObjectData).ToString();
                    Result = $"{Name},{strKey},{TextData}";
                }
                else
                {
                    // A single group has no object key, so the key column shows "-". The name
                    // comes from the app resources, falling back to the given default text.
                    string Name = iasm.Module.GetAppResource("__SYS_0014", "그룹");
                    string strKey = "-";
                    Result = $"{Name},{strKey},{TextData}";
                }
            }
            else
            {
                // With several items the caption describes only the first one. If its type is
                // neither Item nor Group, the name and key stay empty.
                string Name = "";
                string strKey = "";
                switch (items[0].ItemType)
                {
                    case GroupTypes.Item:
                        Name = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(items[0].ObjectData));
                        strKey = ObjectFunc.GetObjectKey(items[0].ObjectData).ToString();
                        break;
                    case GroupTypes.Group:
                        Name = iasm.Module.GetAppResource("__SYS_0014", "그룹");
                        strKey = "-";
                        break;
                }
                // The "··" suffix on the name and key marks the row as covering more than one
                // item, e.g. "Rect1··,12··,Move".
                Result = $"{Name}··,{strKey}··,{TextData}";
            }

            return Result;
        }

        #endregion

        public void Print()
        {
            // Previews DrawPannel only; BackPannel is not passed to the previewer.
            ixsaFen.Picture.PrintPreViewer(this.DrawPannel, sydetro.Type.PrintScreen.PrintPreViewer);
        }

        public void PrintSetting()
        {
            ixsaFen.Picture.PrintSetup();
        }

        public void PrintDeviceSetting()
        {
            ixsaFen.Picture.PrintDeviceSetting();
        }

        /// <summary>
        /// Renders the drawing panel to a bitmap and writes it into the current user's Pictures
        /// folder.
        /// </summary>
        public void ScreenCapture()
        {
            System.Drawing.Image bitmap = ixsaFen.Picture.FrameworkElementToBitmap(DrawPannel);
            System.Drawing.Image Backbitmap = ixsaFen.Picture.FrameworkElementToBitmap(BackPannel);

            // The file name is "aa_" plus the local time down to milliseconds (yyyyMMddHHmmssfff)
            // with a .bmp extension.
            bitmap.Save(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), $"aa_{DateTime.Now:yyyyMMddHHmmssfff}.bmp"));
            // Releases the GDI+ image once it has been written.
            bitmap.Dispose();
        }
        #region Tag Data Interface

        /// <summary>
        /// Keys come out in the SortedList's sorted order, not in insertion order.
        /// </summary>
        public string[] TagKeys => TagLists.Keys.ToArray();

        /// <summary>
        /// Stores Data under Key, replacing any existing entry, and creates the list on first use.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return;

            // For an existing key the old entry is removed, and the new one is added only when
            // Data is non-null. So SetTag(key, null) deletes the key, while for a new key even a
            // null Data is stored.
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if(TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// Returns the stored object, or null when Key is blank after ToTrim or absent. The list is
        /// created here too, so calling GetTag before any SetTag still works.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;

            object Result = null;

            if (TagLists == null) TagLists = new SortedList<string, object>(); ;

            if (TagLists == null) return Result;

            if (TagLists.ContainsKey(Key)) Result = TagLists[Key];
            return Result;
        }

        /// <summary>
        /// Returns false when the key is not present, as SortedList.Remove does.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            return TagLists.Remove(Key);
        }

        /// <summary>
        /// Converts a tag to text, giving "" for a blank key, a missing key or a null value.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            var data = GetTag(Key);

            if (data == null) return "";

            return data.ToString();
        }
        #endregion



        /// <summary>
        /// Returns the largest Angle.Angle in the selection, or 0 when nothing is selected. With
        /// only negative angles the result is negative; for example, -30 and -10 give -10.
        /// </summary>
        public float SelectedMaxAngle()
        {
            float buf = 0;
            if (SelectedItem.Count != 0)
                buf = SelectedItem.Max(item => item.Angle.Angle);

            return buf;
        }

        /// <summary>
        /// Sets the absolute angle of each selected shape. Groups and items whose DrawLargeType is
        /// not Shape are left unchanged.
        /// </summary>
        public void itemAngleValue(float angledata)
        {
            foreach (var shape in SelectedItem)
            {
                if (shape.ItemType == GroupTypes.Group) continue;
                if (shape.DrawLargeType == InsertLargeTypes.Shape)
                {
                    // The angle is read, changed and assigned back through the property, so the
                    // shape's setter runs with the new value whether Angle is a struct or a class.
                    var Finallydata = shape.Angle;
                    Finallydata.Angle = angledata;

                    shape.Angle = Finallydata;
                }
            }
        }

        /// <summary>
        /// Rotates each selected plain shape to the right through SETAngle, first recording Left as
        /// the previous direction. Groups and non-Shape items are skipped.
        /// </summary>
        public void itemAngleRight90()
        {
            foreach (var shape in SelectedItem)
            {
                if (shape.ItemType == GroupTypes.Group) continue;
                if (shape.DrawLargeType == InsertLargeTypes.Shape)
                {
                    shape.BeforeAngleTypes = ShapeEx.AngleTypes.Left;
                    shape.SETAngle(shape.Angle, ShapeEx.AngleTypes.Right);
                }
            }
            // ContextIdle ranks below WPF's layout and render priorities, so the selection
            // rectangle is recomputed and the undo entry is recorded after the new angles have
            // been laid out.
            this.InvokeEx(() =>
            {
                CoreSelectedRectSizeRefresh(SelectedItem);
                UndoListRotate(SelectedItem);
            }, DispatcherPriority.ContextIdle);


        }

        /// <summary>
        /// Mirrors itemAngleRight90: it records Right as the previous direction and rotates Left,
        /// then refreshes and records undo the same way.
        /// </summary>
        public void itemAngleLeft90()
        {
            foreach (var shape in SelectedItem)
            {
                if (shape.ItemType == GroupTypes.Group) continue;
                if (shape.DrawLargeType == InsertLargeTypes.Shape)
                {
                    shape.BeforeAngleTypes = ShapeEx.AngleTypes.Right;
                    shape.SETAngle(shape.Angle, ShapeEx.AngleTypes.Left);
                }
            }

            this.InvokeEx(() =>
            {
                CoreSelectedRectSizeRefresh(SelectedItem);
                UndoListRotate(SelectedItem);
            }, DispatcherPriority.ContextIdle);


        }
        /// <summary>
        /// Applies the Hori flip to each selected plain shape, with BeforeAngleTypes also set to
        /// Hori. The refresh and the undo record follow at ContextIdle.
        /// </summary>
        public void itemAngleHorizontal()
        {
            foreach (var shape in SelectedItem)
            {
                if (shape.ItemType == GroupTypes.Group) continue;

                if (shape.DrawLargeType == InsertLargeTypes.Shape)
                {
                    shape.BeforeAngleTypes = ShapeEx.AngleTypes.Hori;
                    shape.SETAngle(shape.Angle, ShapeEx.AngleTypes.Hori);
                }
            }
            this.InvokeEx(() =>
            {
                CoreSelectedRectSizeRefresh(SelectedItem);
                UndoListRotate(SelectedItem);
            }, DispatcherPriority.ContextIdle);

        }
        /// <summary>
        /// Works the same way as itemAngleHorizontal, using the Verti type for both the previous
        /// and the new direction.
        /// </summary>
        public void itemAngleVertical()
        {
            foreach (var shape in SelectedItem)
            {
                if (shape.ItemType == GroupTypes.Group) continue;

                if (shape.DrawLargeType == InsertLargeTypes.Shape)
                {
                    shape.BeforeAngleTypes = ShapeEx.AngleTypes.Verti;
                    shape.SETAngle(shape.Angle, ShapeEx.AngleTypes.Verti);
                }
            }

            this.InvokeEx(() =>
            {
                CoreSelectedRectSizeRefresh(SelectedItem);
                UndoListRotate(SelectedItem);
            }, DispatcherPriority.ContextIdle);

        }

        /// <summary>
        /// Paints the screen background into the low render layer, over a rect running from the
        /// origin to the screen size. Nothing is drawn when there is no background setting.
        /// </summary>
        private void SnapPannel_LowPaint(ImageCanvas.DrawOnRender e)
        {
            if(PannelScreenBackGround != null)
            {
                var bound = new Rect(0, 0, GetScreenSize.Width, GetScreenSize.Height);

                object BackObject = DrawClass.DrawBackGround(SelectProjectData, SelectProjectPathData, PannelScreenBackGround, bound);

                DrawingGroup PartGroup = null;
                // In PartImage mode the ordinary background object is dropped and a drawing is
                // built from the part library instead. Its items and size come from project tags
                // named "PARTDATA", "PARTWIDTH" and "PARTHEIGHT" plus the bitmap's ImageKey, e.g.
                // "PARTDATA7" for key 7.
                if(PannelScreenBackGround.FillMode == FillMode.PartImage)
                {
                    BackObject = null;
                    BitmapData bitmapData = SelectProjectData.AllBitmap.GetBitmapData(PannelScreenBackGround.PartLibraryKey, PannelScreenBackGround.FillMode); 
                    if(bitmapData != null)
                    {
                        List<ShapeEx> PartItems = SelectProjectData.GetTag("PARTDATA" + bitmapData.ImageKey.ToString()) as List<ShapeEx>;
                        double PartWidth = SelectProjectData.GetTag("PARTWIDTH" + bitmapData.ImageKey.ToString()).ToDouble();
                        double PartHeight = SelectProjectData.GetTag("PARTHEIGHT" + bitmapData.ImageKey.ToString()).ToDouble();

                        PartGroup = PartBackFill(PartItems, PartWidth,PartHeight, bound);                        
                    }
                }

                MaskSetting mask = PannelScreenBackGround.Mask;
                if (SimulationMode == SimulationModes.EditMode)
                {
                    // The part drawing goes down first, so DrawBackground, which receives a null
                    // BackObject in PartImage mode, paints its mask on top of it.
                    if(PartGroup != null) e.gr.DrawDrawing(PartGroup);

                    DrawClass.DrawBackground(PannelScreenBackGround.FillMode, e.gr, BackObject, bound, mask);
                }
                else
                {
                    // Outside edit mode the background is painted only when BlinkCheck returns
                    // true for the current BlinkCnt. Edit mode always paints it.
                    bool Result = BlinkFunc.BlinkCheck(BlinkCnt, PannelScreenBackGround);
                    if (Result)
                    {
                        if (PartGroup != null) e.gr.DrawDrawing(PartGroup);

                        DrawClass.DrawBackground(PannelScreenBackGround.FillMode, e.gr, BackObject, bound, mask);
                    }
                }
            }
        }
        /// <summary>
        /// 마진선 배치
        /// </summary>
        private void MarginLineInit()
        {
            // Each Path shares its LineGeometry field, so moving those geometries in SETMarginLine
            // moves the drawn lines without touching the Paths themselves.
            Margin_Top.Data = Margin_TopLineGeo;
            Margin_Bottom.Data = Margin_BottomLineGeo;
            Margin_Left.Data = Margin_LeftLineGeo;
            Margin_Right.Data = Margin_RightLineGeo;
            Margin_Top.StrokeDashArray = new DoubleCollection() { 1d, 1d };
            Margin_Bottom.StrokeDashArray = new DoubleCollection() { 1d, 1d };
            Margin_Left.StrokeDashArray = new DoubleCollection() { 1d, 1d };
            Margin_Right.StrokeDashArray = new DoubleCollection() { 1d, 1d };

            
            // Blue is only a starting colour; SETMarginLine replaces it with
            // CurrentOption.MarginColor.
            Margin_Top.Stroke = Margin_Bottom.Stroke = Margin_Left.Stroke = Margin_Right.Stroke = Brushes.Blue;

            Margin_Top.StrokeThickness = 2;
            Margin_Bottom.StrokeThickness = 2;
            Margin_Left.StrokeThickness = 2;
            Margin_Right.StrokeThickness = 2;


            // These are the only places the margin Paths join TopPannel, and a WPF element can
            // have only one parent. So this must run once, before SETMarginLine can make the lines
            // visible.
            this.TopPannel.Children.Add(this.Margin_Top);
            this.TopPannel.Children.Add(this.Margin_Bottom);
            this.TopPannel.Children.Add(this.Margin_Left);
            this.TopPannel.Children.Add(this.Margin_Right);
            
        }

        /// <summary>
        /// Shows or collapses the four margin lines and moves them to the offsets in CurrentOption,
        /// each measured inward from its edge of mainpannel.
        /// </summary>
        public void SETMarginLine(bool m_isMarginLine)
        {
            isMarginLine = m_isMarginLine;

            if (isMarginLine)
            {
                Margin_Top.Visibility = Margin_Bottom.Visibility = Margin_Left.Visibility = Margin_Right.Visibility = Visibility.Visible;
            }
            else
            {
                Margin_Top.Visibility = Margin_Bottom.Visibility = Margin_Left.Visibility = Margin_Right.Visibility = Visibility.Collapsed;
            }

            Margin_Top.Stroke = Margin_Bottom.Stroke = Margin_Left.Stroke = Margin_Right.Stroke = (CurrentOption.MarginColor).ToSolidColorBrush();
            // The top and left lines sit at their margin from the origin; the bottom and right
            // lines sit at the panel size minus their margin. For example, an 800x600 panel with
            // margins of 20 puts lines at y=20, y=580, x=20 and x=780.
            Margin_TopLineGeo.StartPoint = new Point(0, (double)CurrentOption.MarginLineTop);
            Margin_TopLineGeo.EndPoint = new Point(mainpannel.Width, (double)CurrentOption.MarginLineTop);

            Margin_BottomLineGeo.StartPoint = new Point(0, mainpannel.Height - (double)CurrentOption.MarginLineBottom);
            Margin_BottomLineGeo.EndPoint = new Point(mainpannel.Width, mainpannel.Height - (double)CurrentOption.MarginLineBottom);

            Margin_LeftLineGeo.StartPoint = new Point((double)CurrentOption.MarginLineLeft, 0);
            Margin_LeftLineGeo.EndPoint = new Point((double)CurrentOption.MarginLineLeft, mainpannel.Height);

            Margin_RightLineGeo.StartPoint = new Point(mainpannel.Width - (double)CurrentOption.MarginLineRight, 0);
            Margin_RightLineGeo.EndPoint = new Point(mainpannel.Width - (double)CurrentOption.MarginLineRight, mainpannel.Height);
        }

        /// <summary>
        /// 이동시 마진선 기능
        /// </summary>
        /// <param name="RealPoint"></param>
        /// <param name="TotalSize"></param>
        /// <returns></returns>
        public Point CalCulSupportMarginLine(Point RealPoint, Rect TotalSize, ref bool Result)
        {
            // Snaps a rectangle's top-left so that its near or far edge lands on a margin line
            // within 5 units. The left and right lines snap X and the top and bottom lines snap Y,
            // each axis independently. Result is set true on any snap but never reset here, so a
            // true value passed in stays true.
            double offset = 5;

            List<LineGeometry> LeftRightLines = new List<LineGeometry>();
            LeftRightLines.Add(Margin_LeftLineGeo);
            LeftRightLines.Add(Margin_RightLineGeo);
            List<LineGeometry> UpDownLines = new List<LineGeometry>();
            UpDownLines.Add(Margin_TopLineGeo);
            UpDownLines.Add(Margin_BottomLineGeo);

            // Only the first line that matches is used, and the left margin is tried before the
            // right.
            foreach (var item in LeftRightLines)
            {
                double FirstX = item.StartPoint.X;
                // The left edge is tested first. With the left margin at X=20, RealPoint.X=23 lies
                // within 15..25 and becomes 20.
                if ((FirstX - offset <= RealPoint.X) && (FirstX + offset >= RealPoint.X))
                {
                    RealPoint.X = item.StartPoint.X;
                    Result = true;
                    break;
                }
                else if ((FirstX - offset <= RealPoint.X + TotalSize.Width) && (FirstX + offset >= RealPoint.X + TotalSize.Width))
                {
                    RealPoint.X = FirstX - TotalSize.Width;
                    Result = true;
                    break;
                }
            }

            // Runs the same test on the Y axis, against the top line and then the bottom line.
            foreach (var item in UpDownLines)
            {
                double FirstY = item.StartPoint.Y;
                if ((FirstY - offset <= RealPoint.Y) && (FirstY + offset >= RealPoint.Y))
                {
                    RealPoint.Y = item.StartPoint.Y;
                    Result = true;
                    break;
                }
                else if ((FirstY - offset <= RealPoint.Y + TotalSize.Height) && (FirstY + offset >= RealPoint.Y + TotalSize.Height))
                {
                    RealPoint.Y = FirstY - TotalSize.Height;
                    Result = true;
                    break;
                }
            }

            return RealPoint;
        }

        public Point CalCulSupportMarginLineGrid(Point RealPoint, Rect TotalSize, System.Windows.Size SnapSize, ref bool Result, System.Windows.Point MargineOffset)
        {
            // Gives each margin position a window one SnapSize wide centred on it. An edge of the
            // moved rectangle that falls inside a window is aligned to that margin. The sign of
            // MargineOffset on each axis decides which edge is tried first and the order in which
            // the two margins are visited.
            double Scalex = SnapSize.Width;
            double Scaley = SnapSize.Height;

            // isInMode is true only for a positive X offset; zero counts with the negative case.
            bool isInMode = false;
            if (MargineOffset.X <= 0)
                isInMode = false;
            else
                isInMode = true;

            bool isInModey = false;
            if (MargineOffset.Y <= 0)
                isInModey = false;
            else
                isInModey = true;

            List<double> LeftRightPoints = new List<double>();
            List<double> UpDownPoints = new List<double>();
            LeftRightPoints.Add(Margin_LeftLineGeo.StartPoint.X);
            LeftRightPoints.Add(Margin_RightLineGeo.StartPoint.X);
            UpDownPoints.Add(Margin_TopLineGeo.StartPoint.Y);
            UpDownPoints.Add(Margin_BottomLineGeo.StartPoint.Y);

            // The order is ascending for a positive offset and descending otherwise; for example,
            // margins at 20 and 780 are tried as 20, 780 or as 780, 20.
            LeftRightPoints.Sort();
            if (isInMode)
            {
                //Asc
            }
            else
            {
                LeftRightPoints.Reverse();
            }
            UpDownPoints.Sort();
            if (isInModey)
            {
                //Asc
            }
            else
            {
                UpDownPoints.Reverse();
            }            

            Rect Outer = new Rect();
            Rect Inner = new Rect();

            foreach (var item in LeftRightPoints)
            {
                // In each branch the rect actually tested spans item - w/2 to item + w/2, e.g. a
                // snap width of 10 and a margin at 20 give 15..25. The test point's Y of 0 always
                // falls in the band because every rect starts at Y 0.
                double ReferenceX = item - SnapSize.Width / 2;
                if (isInMode)
                {
                    //Outer
                    Outer = new Rect(ReferenceX - Scalex, 0, Scalex,  SnapSize.Height);
                    //Inner
                    Inner = new Rect(ReferenceX, 0, Scalex,  SnapSize.Height);
                }
                else
                {
                    //Outer
                    Outer = new Rect(ReferenceX, 0, Scalex, SnapSize.Height);
                    //Inner
                    Inner = new Rect(ReferenceX + Scalex, 0, Scalex, SnapSize.Height);
                }

                // In the first pass, a positive offset tests the left edge and aligns it to the
                // margin. Otherwise the right edge is tested, and X is set so that edge equals the
                // margin.
                double TargetX = 0;
                if (isInMode)
                {
                    TargetX = RealPoint.X;
                }
                else
                {
                    TargetX = RealPoint.X + TotalSize.Width;
                }
                if (isInMode)
                {
                    // For example, with width 10, margin 20, RealPoint.X 23 and a positive offset,
                    // 23 lies in 15..25, so X becomes 20.
                    if (Inner.Contains(new Point(TargetX, 0)))
                    {
                        RealPoint.X = item;
                        Result = true;
                        break;
                    }
                }
                else
                {
                    if (Outer.Contains(new Point(TargetX, 0)))
                    {
                        RealPoint.X = item - TotalSize.Width;
                        Result = true;
                        break;
                    }
                }
            }

            // The second pass runs only while Result is still false, so a true value passed in
            // skips it. It tries the opposite edge against the same centred windows.
            if (!Result)
            {
                foreach (var item in LeftRightPoints)
                {
                    double ReferenceX = item - SnapSize.Width / 2;
                    if (isInMode)
                    {
                        //Outer
                        Outer = new Rect(ReferenceX, 0, Scalex, SnapSize.Height);
                        //Inner
                        Inner = new Rect(ReferenceX + Scalex, 0, Scalex, SnapSize.Height);

                    }
                    else
                    {
                        //Outer
                        Outer = new Rect(ReferenceX - Scalex, 0, Scalex, SnapSize.Height); ;
                        //Inner
                        Inner = new Rect(ReferenceX, 0, Scalex, SnapSize.Height); ;
                    }

                    double TargetX = 0;
                    if (isInMode)
                    {
                        TargetX = RealPoint.X + TotalSize.Width;
                    }
                    else
                    {
                        TargetX = RealPoint.X;
                    }

                    if (isInMode)
                    {
                        // This aligns the right edge. For example, a width of 100 at X=678 puts
                        // the edge at 778, inside 775..785 for a margin at 780, so X becomes 680.
                        if (Outer.Contains(new Point(TargetX, 0)))
                        {
                            RealPoint.X = item - TotalSize.Width;
                            Result = true;
                            break;
                        }
                    }
                    else
                    {
                        if (Inner.Contains(new Point(TargetX, 0)))
                        {
                            RealPoint.X = item;
                            Result = true;
                            break;
                        }
                    }
                }
            }

            // Keeps the rect on screen horizontally: an X below 0 becomes 0, and a right edge past
            // ScreenSize.Width is pulled back. For example, a width of 100 on an 800-wide screen
            // caps X at 700; a rect wider than the screen ends with a negative X because the
            // second clamp runs last.
            if (RealPoint.X <= 0) RealPoint.X = 0;
            if (RealPoint.X + TotalSize.Width >= ScreenSize.Width) RealPoint.X = ScreenSize.Width - TotalSize.Width;



            Rect OuterY = new Rect();
            Rect InnerY = new Rect();

            // The Y axis repeats the same two passes against the top and bottom margins, using
            // SnapSize.Height for the window and isInModey to pick the edge and the order.
            foreach (var item in UpDownPoints)
            {
                double ReferenceX = item - SnapSize.Height / 2;
                if (isInModey)
                {
                    //Outer
                    OuterY = new Rect(0, ReferenceX - Scaley, SnapSize.Width, Scaley);
                    //Inner
                    InnerY = new Rect(0, ReferenceX, SnapSize.Width,Scaley);
                }
                else
                {
                    //Outer
                    OuterY = new Rect(0, ReferenceX, SnapSize.Width, Scaley);
                    //Inner
                    InnerY = new Rect(0, ReferenceX + Scaley, SnapSize.Width, Scaley);
                }


                double TargetY = 0;
                if (isInModey)
                {
                    TargetY = RealPoint.Y;
                }
                else
                {
                    TargetY = RealPoint.Y + TotalSize.Height;
                }
                if (isInModey)
                {
                    if (InnerY.Contains(new Point(0, TargetY)))
                    {
                        RealPoint.Y = item;
                        Result = true;
                        break;
                    }
                }
                else
                {
                    if (OuterY.Contains(new Point(0, TargetY)))
                    {
                        RealPoint.Y = item - TotalSize.Height;
                        Result = true;
                        break;
                    }
                }

            }

            // Result is shared with the X passes, so after any X snap this second Y pass is
            // skipped and only the first Y pass has applied.
            if (!Result)
            {
                foreach (var item in UpDownPoints)
                {
                    double ReferenceX = item - SnapSize.Height / 2;
                    if (isInModey)
                    {
                        //Outer
                        OuterY = new Rect(0, ReferenceX, SnapSize.Width, Scaley);
                        //Inner
                        InnerY = new Rect(0, ReferenceX + Scaley, SnapSize.Width, Scaley);
                    }
                    else
                    {
                        //Outer
                        OuterY = new Rect(0, ReferenceX - Scaley, SnapSize.Width, Scaley);
                        //Inner
                        InnerY = new Rect(0, ReferenceX, SnapSize.Width, Scaley);
                    }

                    double TargetY = 0;
                    if (isInModey)
                    {
                        TargetY = RealPoint.Y + TotalSize.Height;
                    }
                    else
                    {
                        TargetY = RealPoint.Y;
                    }

                    if (isInModey)
                    {
                        if (OuterY.Contains(new Point(0, TargetY)))
                        {
                            RealPoint.Y = item - TotalSize.Height;
                            Result = true;
                            break;
                        }
                    }
                    else
                    {
                        if (InnerY.Contains(new Point(0, TargetY)))
                        {
                            RealPoint.Y = item;
                            Result = true;
                            break;
                        }
                    }
                }
            }

            // Applies the same clamp vertically, against ScreenSize.Height.
            if (RealPoint.Y <= 0) RealPoint.Y = 0;
            if (RealPoint.Y + TotalSize.Height >= ScreenSize.Height) RealPoint.Y = ScreenSize.Height - TotalSize.Height;



            return RealPoint;
        }

        public bool isSupportLineAlign { get { return _isSupportLineAlign; } set { _isSupportLineAlign = value; } }

        /// <summary>
        /// 보조선 on/off
        /// </summary>
        public bool isShowSupportLine
        {
            // The flag is stored in PROJECTDEFINE rather than on this control. Setting it shows or
            // collapses every path currently in SupportLines, and Collapsed also removes them from
            // layout.
            get { return PROJECTDEFINE.ShowSupportLine; }
            set
            {
                PROJECTDEFINE.ShowSupportLine = value;
                if (PROJECTDEFINE.ShowSupportLine)
                {
                    foreach (var item in SupportLines)
                    {
                        item.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    foreach (var item in SupportLines)
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }
        void SupportLineInit()
        {
            // Restores the support lines stored in the Screen's "SupportLines" tag. It does
            // nothing when there is no Screen or no such tag.
            if (Screen == null) return;

            var data = Screen.GetTag("SupportLines");
            if (data != null)
            {
                SupportLines = (List<Path>)data;
                // Fresh Paths are built from each stored SupportLineInfo, because a WPF element
                // can belong to only one panel. Entries without a Tag are dropped, and the info's
                // geometry is reused, so each new Path draws the same line.
                List<Path> NewList = new List<Path>();
                foreach (var item in SupportLines)
                {
                    if (item.Tag == null) continue;
                    Path tempLine = CreateSupportLine((SupportLineInfo)item.Tag);
                    NewList.Add(tempLine);
                    this.TopPannel.Children.Add(tempLine);
                }
                // The rebuilt list replaces both the field and the Screen tag, so later adds and
                // deletes work on the Paths that are now in TopPannel.
                SupportLines = NewList;
                Screen.SetTag("SupportLines", SupportLines);
            }
        }
        public void SupportLineAdd(Point pt, bool isaddHorizontal)
        {
            // Creates a guide through pt, horizontal or vertical, stores it in SupportLines and
            // the Screen tag, then shows it in TopPannel. Screen must be non-null here.
            Path newLine = CreateSupportLine(CreateSupportLineInfo(pt, isaddHorizontal));
            this.SupportLines.Add(newLine);
            Screen.SetTag("SupportLines", this.SupportLines);
            this.TopPannel.Children.Add(newLine);
        }
        SupportLineInfo CreateSupportLineInfo(Point pt, bool isaddHorizontal)
        {
            // Builds a line across the whole TopPannel: a horizontal line at pt.Y from x 0 to
            // ActualWidth, or a vertical one at pt.X from y 0 to ActualHeight. Both sizes are 0
            // before the panel has been laid out.
            SupportLineInfo Info = new SupportLineInfo();
            Info.isHorizontal = isaddHorizontal;
            Info.Line = new LineGeometry();
            if (isaddHorizontal)
            {
                Info.Line.StartPoint = new Point(0, pt.Y);
                Info.Line.EndPoint = new Point(this.TopPannel.ActualWidth, pt.Y);
            }
            else
            {
                Info.Line.StartPoint = new Point(pt.X, 0);
                Info.Line.EndPoint = new Point(pt.X, this.TopPannel.ActualHeight);
            }
            return Info;
        }

        Path CreateSupportLine(SupportLineInfo info)
        {
            Path Aline = new Path();
            Aline.Stroke = CurrentOption.SublineColor.ToSolidColorBrush();
            Aline.StrokeDashArray = new DoubleCollection() { 1, 1 };
            Aline.StrokeThickness = 2;
            Aline.Data = info.Line;
            // The Tag keeps the SupportLineInfo, so deletion and snapping can recover the line's
            // geometry and orientation from the Path.
            Aline.Tag = info;
            return Aline;
        }

        public void SupportLineFixOrUnFix(SupportLineInfo Sitem, bool isFix)
        {
            // Only changes the isFix flag on the info; a null item is ignored.
            if (Sitem != null)
                Sitem.isFix = isFix;
        }
        public void SupportLineDelete(SupportLineInfo Sitem)
        {
            // Removes the TopPannel child whose Tag equals Sitem (compared with ==) and drops it
            // from SupportLines and from the Screen tag. Only children whose type is exactly Path
            // are checked, and the scan stops at the first match.
            if (Sitem != null)
            {
                for (int i = 0; i < this.TopPannel.Children.Count; i++)
                {
                    if (this.TopPannel.Children[i].GetType() == typeof(Path))
                    {
                        Path ItemP = this.TopPannel.Children[i] as Path;
                        SupportLineInfo Result = ItemP.Tag as SupportLineInfo;
                        if (Result == Sitem)
                        {
                            SupportLines.Remove(ItemP);
                            Screen.SetTag("SupportLines", SupportLines);
                            this.TopPannel.Children.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }

        public Point CalCulSupportLine(List<Path> SupportLines, Point RealPoint, Rect TotalSize)
        {
            // Snaps a rectangle to the support lines in the given list, with a 5-unit tolerance.
            // Vertical lines adjust X and horizontal lines adjust Y, each axis independently, and
            // the first matching line in list order wins. Unlike the margin version, it does not
            // report whether a snap happened.
            double offset = 5;

            foreach (var item in SupportLines)
            {
                SupportLineInfo info = item.Tag as SupportLineInfo;
                if (!info.isHorizontal)
                {
                    double FirstX = info.Line.StartPoint.X;
                    // On each line the near edge is tried before the far edge. With a vertical
                    // line at 300 and a width of 50, X 296 snaps to 300, while X 252 puts the
                    // right edge at 302 and snaps X to 250.
                    if ((FirstX - offset <= RealPoint.X) && (FirstX + offset >= RealPoint.X))
                    {
                        RealPoint.X = info.Line.StartPoint.X;
                        break;
                    }
                    else if ((FirstX - offset <= RealPoint.X + TotalSize.Width) && (FirstX + offset >= RealPoint.X + TotalSize.Width))
                    {
                        RealPoint.X = FirstX - TotalSize.Width;
                        break;
                    }
                }
            }
            foreach (var item in SupportLines)
            {
                // Each Path in the list is expected to carry a SupportLineInfo Tag, as
                // CreateSupportLine gives it.
                SupportLineInfo info = item.Tag as SupportLineInfo;
                if (info.isHorizontal)
                {
                    double FirstY = info.Line.StartPoint.Y;
                    if ((FirstY - offset <= RealPoint.Y) && (FirstY + offset >= RealPoint.Y))
                    {
                        RealPoint.Y = info.Line.StartPoint.Y;
                        break;
                    }
                    else if ((FirstY - offset <= RealPoint.Y + TotalSize.Height) && (FirstY + offset >= RealPoint.Y + TotalSize.Height))
                    {
                        RealPoint.Y = FirstY - TotalSize.Height;
                        break;
                    }
                }
            }

            return RealPoint;
        }
    }
}
