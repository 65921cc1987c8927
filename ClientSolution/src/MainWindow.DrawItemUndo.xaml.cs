/*
 * Writes an edited or resized drawing object back onto a drawing panel and returns the panel's
 * control for it. The new data record first replaces the entry with the same key in the screen's
 * object list. The method then picks a branch by the record's exact runtime type, finds the
 * control on the panel by the layer's object key, and calls that control's Load with the record
 * and the panel's project. Most branches do only that lookup and Load. The table-like kinds first
 * recompute column widths and row height, either through the machine's automatic sizing or by an
 * even split of the current size, and then rebuild the control's bounds and canvas position from
 * the new table sizes. Any failure inside a branch is shown in a message box, and the caller gets
 * null instead of an exception.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Ribbon;
using GarphicDrawingPannelLibrary;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using sydetro.Type;
using System.Windows;
using LibrarySolution;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using GraphicDrawingPannelLibrary;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region 데이터 관리
        // 크기 변경 후 Undo List에 업데이트 
        public ShapeEx DrawitemUndoListUpdate(MainDraw DrawPannel, GraphicsCommStruct AddItem)
        {
            // Looked up through a string tag; the table branches below read Project.TargetMachine,
            // so a panel without this tag fails there and ends up in that branch's catch.
            ProjectData Project = DrawPannel.GetTag("project") as ProjectData;

            // Matches the updated item to its slot in the screen's object list by object key,
            // replacing the stored copy in place so later saves and undo read the resized data.
            int key = ObjectFunc.GetObjectKey(AddItem);
            // The loop walks AllObjects by index because the match is replaced through the
            // indexer, and an empty list skips it entirely. Stored entries get their key from
            // ObjectFunc.GetObjectKey, while the control lookup in each branch below reads
            // Item.GraphicLayer.ObjectKey directly, so the list entry and the canvas control are
            // found by two separate key reads.
            for (int i = 0; i < DrawPannel.Screen.AllObjects.Count; i++)
            {
                // Each entry's key is recomputed on every pass, so if two entries share a key, the
                // earlier one in list order is the one replaced.
                if (ObjectFunc.GetObjectKey(DrawPannel.Screen.AllObjects[i]) == key)
                {
                    // Assigning through the indexer keeps the new record at the same index in
                    // AllObjects, so anything that walks the list by position sees it where the
                    // old record was.
                    DrawPannel.Screen.AllObjects[i] = AddItem;
                    // Only the first match is replaced; if the key is not found the list is left
                    // unchanged, and the canvas refresh below still runs.
                    break;
                }
            }
            // Compares exact runtime types, so a subclass of any listed type matches none of the
            // branches and the method returns null.
            if (AddItem.GetType() == typeof(DrawLine))
            {
                try
                {
                    // This cast cannot fail, because the exact type was checked just above. Only
                    // the control lookup, the control cast and Load can throw inside this try.
                    DrawLine Item = (DrawLine)AddItem;
                    // The canvas control is found by the same object key; a wrong control type
                    // gives an InvalidCastException and a missing one a NullReferenceException on
                    // Load, both reported by the catch below.
                    DrawLineEx CurrentItem = (DrawLineEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // Load gets the new record and the project read at the top. That project is
                    // null when the panel's tag was missing or held another type, and this branch
                    // passes it on unchecked.
                    CurrentItem.Load(Item,Project);
                    // The control handed back is the one already on the panel, typed as ShapeEx,
                    // not a new one, so the caller works on the instance the canvas shows.
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    // Errors are shown to the user rather than rethrown, and control then falls
                    // through to return null.
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawRectangle))
            {
                try
                {
                    DrawRectangle Item = (DrawRectangle)AddItem;
                    // As in every branch, the control type follows from the data type: a
                    // DrawRectangle record must pair with a DrawRectangleEx on the panel, or the
                    // cast throws and the catch reports it.
                    DrawRectangleEx CurrentItem = (DrawRectangleEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    // The shown text is the exception message, a line break, then its stack trace,
                    // so the user sees where the failure came from. This branch does nothing else
                    // with the error.
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawCircle))
            {
                try
                {
                    DrawCircle Item = (DrawCircle)AddItem;
                    // The circle branch has the same shape as the line and rectangle ones: no size
                    // arithmetic happens here, and the new geometry reaches the control only
                    // through Load.
                    DrawCircleEx CurrentItem = (DrawCircleEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    // Returning from inside the try skips the shared null at the end, so a
                    // non-null result means the cast, the lookup and Load all finished without an
                    // exception.
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawText))
            {
                try
                {
                    DrawText Item = (DrawText)AddItem;
                    // Text records get no size step in this method either; the control receives
                    // the record exactly as the caller passed it.
                    DrawTextEx CurrentItem = (DrawTextEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawImage))
            {
                try
                {
                    DrawImage Item = (DrawImage)AddItem;
                    DrawImageEx CurrentItem = (DrawImageEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // Image, polygon, multi-line, arc, chord, fan and rounded rectangle records
                    // all take this plain path, so changing how their size is applied means
                    // changing their Load, not this method.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawPolygon))
            {
                try
                {
                    DrawPolygon Item = (DrawPolygon)AddItem;
                    DrawPolygonEx CurrentItem = (DrawPolygonEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawMultiLine))
            {
                try
                {
                    DrawMultiLine Item = (DrawMultiLine)AddItem;
                    DrawMultiLineEx CurrentItem = (DrawMultiLineEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawArc))
            {
                try
                {
                    DrawArc Item = (DrawArc)AddItem;
                    DrawArcEx CurrentItem = (DrawArcEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawChord))
            {
                try
                {
                    DrawChord Item = (DrawChord)AddItem;
                    DrawChordEx CurrentItem = (DrawChordEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawFan))
            {
                try
                {
                    DrawFan Item = (DrawFan)AddItem;
                    DrawFanEx CurrentItem = (DrawFanEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawRoundRectangle))
            {
                try
                {
                    DrawRoundRectangle Item = (DrawRoundRectangle)AddItem;
                    DrawRoundRectangleEx CurrentItem = (DrawRoundRectangleEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawRectRuler))
            {
                try
                {
                    DrawRectRuler Item = (DrawRectRuler)AddItem;
                    // The three ruler kinds below each pair with their own Ex control and, like
                    // the shapes above, do no arithmetic before Load.
                    DrawRectRulerEx CurrentItem = (DrawRectRulerEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawEllipseRuler))
            {
                try
                {
                    DrawEllipseRuler Item = (DrawEllipseRuler)AddItem;
                    DrawEllipseRulerEx CurrentItem = (DrawEllipseRulerEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(DrawEllipseHalfRuler))
            {
                try
                {
                    DrawEllipseHalfRuler Item = (DrawEllipseHalfRuler)AddItem;
                    DrawEllipseHalfRulerEx CurrentItem = (DrawEllipseHalfRulerEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicBitSwitch))
            {
                try
                {
                    GraphicBitSwitch Item = (GraphicBitSwitch)AddItem;
                    // From here on, the switch, input, display, message and lamp kinds keep the
                    // same lookup-and-Load pattern, and each reads the project only through its
                    // Load call.
                    GraphicBitSwitchEx CurrentItem = (GraphicBitSwitchEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicWordSwitch))
            {
                try
                {
                    GraphicWordSwitch Item = (GraphicWordSwitch)AddItem;
                    GraphicWordSwitchEx CurrentItem = (GraphicWordSwitchEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicSpecial))
            {
                try
                {
                    GraphicSpecial Item = (GraphicSpecial)AddItem;
                    GraphicSpecialEx CurrentItem = (GraphicSpecialEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicScreenChangeSw))
            {
                try
                {
                    GraphicScreenChangeSw Item = (GraphicScreenChangeSw)AddItem;
                    // As in the other branches, a screen change switch record found under a key
                    // whose control is of another type fails on this cast and is reported, not
                    // skipped.
                    GraphicScreenChangeSwEx CurrentItem = (GraphicScreenChangeSwEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicMultiSwitch))
            {
                try
                {
                    GraphicMultiSwitch Item = (GraphicMultiSwitch)AddItem;
                    GraphicMultiSwitchEx CurrentItem = (GraphicMultiSwitchEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicNumberInput))
            {
                try
                {
                    GraphicNumberInput Item = (GraphicNumberInput)AddItem;
                    GraphicNumberInputEx CurrentItem = (GraphicNumberInputEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicNumberDisplay))
            {
                try
                {
                    GraphicNumberDisplay Item = (GraphicNumberDisplay)AddItem;
                    // Number display and number input controls are separate Ex types, so a record
                    // of one kind cannot be loaded into the other's control.
                    GraphicNumberDisplayEx CurrentItem = (GraphicNumberDisplayEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicASCIIInput))
            {
                try
                {
                    GraphicASCIIInput Item = (GraphicASCIIInput)AddItem;
                    GraphicASCIIInputEx CurrentItem = (GraphicASCIIInputEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicASCIIDisplay))
            {
                try
                {
                    GraphicASCIIDisplay Item = (GraphicASCIIDisplay)AddItem;
                    GraphicASCIIDisplayEx CurrentItem = (GraphicASCIIDisplayEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicBitMeg))
            {
                try
                {
                    GraphicBitMeg Item = (GraphicBitMeg)AddItem;
                    // Bit message, word message and the lamp kinds below follow the same pattern,
                    // and Load is called once per resize on the one control found by key.
                    GraphicBitMegEx CurrentItem = (GraphicBitMegEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicWordMeg))
            {
                try
                {
                    GraphicWordMeg Item = (GraphicWordMeg)AddItem;
                    GraphicWordMegEx CurrentItem = (GraphicWordMegEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicBitLamp))
            {
                try
                {
                    GraphicBitLamp Item = (GraphicBitLamp)AddItem;
                    GraphicBitLampEx CurrentItem = (GraphicBitLampEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicWordLamp))
            {
                try
                {
                    GraphicWordLamp Item = (GraphicWordLamp)AddItem;
                    GraphicWordLampEx CurrentItem = (GraphicWordLampEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicNLamp))
            {
                try
                {
                    GraphicNLamp Item = (GraphicNLamp)AddItem;
                    // This is the last of the plain branches before the table kinds, which change
                    // the record's table sizes before Load runs.
                    GraphicNLampEx CurrentItem = (GraphicNLampEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicTableList))
            {
                try
                {
                    GraphicTableList Item = (GraphicTableList)AddItem;
                    // The table list looks up its control before sizing, because the manual split
                    // below reads the control's current Width and Height.
                    GraphicTableListEx CurrentItem = (GraphicTableListEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The machine's reference settings decide between automatic sizing from the
                    // content and an even split of the new size.
                    if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Project.TargetMachine, ObjectList.GraphicTableList), ReferenceFileFunc.GRAPHICTABLELIST_AUTODRAWING))
                    {
                        // Width is recalculated before height.
                        DataTableFunc.AutoWidth(Project, Item.NumberDefault, Item.Table, Item.CharDisplay, false, true);
                        // Both calls write their results into Item.Table, which is what the sum
                        // and height below read. The control's dragged size is not used on this
                        // path.
                        DataTableFunc.AutoHeight(Project, Item.NumberDefault, Item.Table, Item.CharDisplay, false, true);
                    }
                    else
                    {
                        // Splits the current on-canvas width evenly, e.g. a width of 300 over 4
                        // columns gives 75 per column. This division is in double, so with no
                        // columns it yields infinity or NaN rather than throwing.
                        double equalWidth = CurrentItem.Width / Item.Table.ColumnWidth.Count;
                        // Every column is overwritten, so earlier per-column widths are not kept
                        // after a manual resize. With no columns the loop does nothing and the
                        // width sum below is 0.
                        for (int i = 0; i < Item.Table.ColumnWidth.Count; i++) Item.Table.ColumnWidth[i] = equalWidth;
                        int surplus = 0;
                        if (Item.Table.UseColumn) surplus = 1;
                        // With a header row (UseColumn), one extra row shares the height, e.g. a
                        // height of 220 with 10 data rows gives 220 / 11 = 20 per row.
                        Item.Table.RowHeight = CurrentItem.Height / (Item.Table.RowNumber + surplus);
                    }
                    // The bounds are rebuilt from the table's own sizes rather than kept from the
                    // dragged rectangle, so the element snaps to the exact sum of its columns and
                    // rows whichever sizing branch ran.
                    double width = Item.Table.ColumnWidth.Sum();
                    // surplus1 repeats the header rule because surplus was declared inside the
                    // else block and is out of scope here.
                    int surplus1 = 0;
                    if (Item.Table.UseColumn) surplus1 = 1;
                    // Must use the same header-row rule as the split above, or the rebuilt height
                    // would differ from the dragged one by one row.
                    double height = (Item.Table.RowNumber + surplus1) * Item.Table.RowHeight;

                    // Set before the geometry and Load calls below, which run with this flag
                    // already true.
                    CurrentItem.isFirstSize = true;

                    // StartPoint is kept, so the top-left corner stays put and only the far corner
                    // moves to fit the table.
                    CurrentItem.EndPoint = new Point(CurrentItem.StartPoint.X + width, CurrentItem.StartPoint.Y + height);
                    // Rect(Point, Point) spans the two corners in either order, so for
                    // non-negative width and height its Left and Top equal StartPoint's
                    // coordinates.
                    CurrentItem.ShapeExRenderSize = new Rect(CurrentItem.StartPoint, CurrentItem.EndPoint);
                    // Width and Height are read back from the rectangle rather than from width and
                    // height directly. For non-negative sizes they are the same numbers.
                    CurrentItem.Width = CurrentItem.ShapeExRenderSize.Width;
                    // Canvas.SetLeft and SetTop store attached values that a parent Canvas reads
                    // when it arranges the control. They place the control by its top-left corner.
                    Canvas.SetLeft(CurrentItem, CurrentItem.ShapeExRenderSize.Left);

                    CurrentItem.Height = CurrentItem.ShapeExRenderSize.Height;
                    Canvas.SetTop(CurrentItem, CurrentItem.ShapeExRenderSize.Top);

                    // Load runs last so it sees the recalculated table sizes and the new bounds.
                    CurrentItem.Load(Item, Project);
                    // The control is returned after Load, so the caller receives it with the
                    // recalculated table and bounds already applied.
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicTableListEditor))
            {
                try
                {
                    GraphicTableListEditor Item = (GraphicTableListEditor)AddItem;
                    GraphicTableListEditorEx CurrentItem = (GraphicTableListEditorEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The editor checks its own reference key under its own object entry, so
                    // automatic sizing can be on for table lists and off for editors. The
                    // arithmetic after this matches the GraphicTableList branch.
                    if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Project.TargetMachine, ObjectList.GraphicTableListEditor), ReferenceFileFunc.GRAPHICTABLELISTEDITOR_AUTODRAWING))
                    {
                        DataTableFunc.AutoWidth(Project, Item.NumberDefault, Item.Table, Item.CharDisplay, false, true);
                        DataTableFunc.AutoHeight(Project, Item.NumberDefault, Item.Table, Item.CharDisplay, false, true);
                    }
                    else
                    {
                        // Worked example: a control 400 wide with 5 columns gives 80 per column.
                        // Ten rows and no header row over a height of 200 give 20 per row, and the
                        // rebuilt bounds come back as 400 by 200.
                        double equalWidth = CurrentItem.Width / Item.Table.ColumnWidth.Count;
                        for (int i = 0; i < Item.Table.ColumnWidth.Count; i++) Item.Table.ColumnWidth[i] = equalWidth;
                        int surplus = 0;
                        if (Item.Table.UseColumn) surplus = 1;
                        Item.Table.RowHeight = CurrentItem.Height / (Item.Table.RowNumber + surplus);
                    }
                    // In the manual branch the sum reproduces the dragged width except for
                    // floating-point rounding. After automatic sizing it can be any width the
                    // sizing chose.
                    double width = Item.Table.ColumnWidth.Sum();
                    int surplus1 = 0;
                    if (Item.Table.UseColumn) surplus1 = 1;
                    double height = (Item.Table.RowNumber + surplus1) * Item.Table.RowHeight;

                    // As in every table branch, the flag is raised before any geometry is written
                    // and stays set when Load runs.
                    CurrentItem.isFirstSize = true;

                    CurrentItem.EndPoint = new Point(CurrentItem.StartPoint.X + width, CurrentItem.StartPoint.Y + height);
                    CurrentItem.ShapeExRenderSize = new Rect(CurrentItem.StartPoint, CurrentItem.EndPoint);
                    CurrentItem.Width = CurrentItem.ShapeExRenderSize.Width;
                    // Here Left is set before Height, while the log-table branches set both sizes
                    // first. These writes target separate properties, so the final values are the
                    // same either way.
                    Canvas.SetLeft(CurrentItem, CurrentItem.ShapeExRenderSize.Left);

                    CurrentItem.Height = CurrentItem.ShapeExRenderSize.Height;
                    Canvas.SetTop(CurrentItem, CurrentItem.ShapeExRenderSize.Top);

                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicLogTable))
            {
                try
                {
                    GraphicLogTable Item = (GraphicLogTable)AddItem;
                    // The log table keeps its sizes in TableSetting rather than Table, which is
                    // why its arithmetic below reads different members from the table-list
                    // branches.
                    GraphicLogTableEx CurrentItem = (GraphicLogTableEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // Automatic sizing works on the whole item rather than only its table.
                    if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Project.TargetMachine, ObjectList.GraphicLogTable), ReferenceFileFunc.GRAPHICLOGTABLE_AUTODRAWING))
                    {
                        // The bounds rebuild below reads only Item.TableSetting, so a size these
                        // calls produce has to be stored there to take effect on the control.
                        LoggingTableFunc.AutoWidth(Project, Item, false);
                        LoggingTableFunc.AutoHeight(Project, Item, false);
                    }
                    else
                    {
                        // With a single entry and the number column hidden, the divisor below is 0
                        // and the share becomes infinity. The loop then writes 0 to index 0 and
                        // never stores that share, so the width sum is 0.
                        int sub = 0;
                        if (Item.TableSetting.UseNumberDisplay == false)
                            sub = sub + 1;

                        // A hidden number column counts for nothing in the split, e.g. a width of
                        // 300 with 4 entries and no number display gives 300 / 3 = 100 for each of
                        // the three visible columns.
                        double equalWidth = CurrentItem.Width / (Item.TableSetting.ColumnWidth.Count - sub);
                        for (int i = 0; i < Item.TableSetting.ColumnWidth.Count; i++)
                        {
                            // Only index 0 is the number column; it is forced to width 0 so the
                            // sum below still matches the drawn width.
                            if (i == 0)
                            {
                                if (Item.TableSetting.UseNumberDisplay == false)
                                {
                                    Item.TableSetting.ColumnWidth[i] = 0;
                                    continue;
                                }
                            }

                            // Index 0 reaches this line only when the number display is on, and
                            // then it gets the same share as the other columns.
                            Item.TableSetting.ColumnWidth[i] = equalWidth;
                        }
                        // Log tables always reserve one extra row (the header), whatever the
                        // settings say.
                        Item.TableSetting.RowHeight = CurrentItem.Height / (Item.TableSetting.RowNumber + 1);
                    }
                    // Sum adds every entry, including the zeroed number column. With it hidden,
                    // the width is the share times the visible count, e.g. 100 times 3 gives back
                    // 300.
                    double width = Item.TableSetting.ColumnWidth.Sum();
                    // Keeps the same plus-one row rule as the manual split, so a round trip leaves
                    // the height unchanged.
                    double height = (Item.TableSetting.RowNumber + 1) * Item.TableSetting.RowHeight;
                    // The flag is set before the new corners are written, the same order as in the
                    // table-list branches.
                    CurrentItem.isFirstSize = true;

                    CurrentItem.EndPoint = new Point(CurrentItem.StartPoint.X + width, CurrentItem.StartPoint.Y + height);
                    CurrentItem.ShapeExRenderSize = new Rect(CurrentItem.StartPoint, CurrentItem.EndPoint);
                    CurrentItem.Width = CurrentItem.ShapeExRenderSize.Width;
                    // Both sizes are written before either canvas coordinate in this branch. That
                    // changes no final value, only the order of the writes.
                    CurrentItem.Height = CurrentItem.ShapeExRenderSize.Height;
                    Canvas.SetLeft(CurrentItem, CurrentItem.ShapeExRenderSize.Left);
                    Canvas.SetTop(CurrentItem, CurrentItem.ShapeExRenderSize.Top);

                    // Load sees TableSetting already holding the new widths and row height, and
                    // the control already holding its rebuilt bounds.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicSystemLoggingTable))
            {
                try
                {
                    GraphicSystemLoggingTable Item = (GraphicSystemLoggingTable)AddItem;
                    GraphicSystemLoggingTableEx CurrentItem = (GraphicSystemLoggingTableEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The system logging table has its own reference key and object entry, so its
                    // automatic sizing is switched apart from the log table's, although the manual
                    // split is the same.
                    if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Project.TargetMachine, ObjectList.GraphicSystemLoggingTable), ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_AUTODRAWING))
                    {
                        SystemLoggingTableFunc.AutoWidth(Project, Item, false);
                        SystemLoggingTableFunc.AutoHeight(Project, Item, false);
                    }
                    else
                    {
                        // With the number column shown, sub stays 0 and every entry gets the width
                        // over the full count, e.g. 360 over 4 gives 90.
                        int sub = 0;
                        if (Item.TableSetting.UseNumberDisplay == false)
                            sub = sub + 1;

                        // Same split as the log table: a hidden number column at index 0 is left
                        // out of the divisor and set to 0.
                        double equalWidth = CurrentItem.Width / (Item.TableSetting.ColumnWidth.Count - sub);
                        for (int i = 0; i < Item.TableSetting.ColumnWidth.Count; i++)
                        {
                            if (i == 0)
                            {
                                if (Item.TableSetting.UseNumberDisplay == false)
                                {
                                    Item.TableSetting.ColumnWidth[i] = 0;
                                    continue;
                                }
                            }

                            // Every entry except a hidden index 0 ends here, so the visible
                            // columns share the whole control width.
                            Item.TableSetting.ColumnWidth[i] = equalWidth;
                        }
                        // Always one extra row for the header, e.g. a height of 210 with 20 rows
                        // gives 10 per row.
                        Item.TableSetting.RowHeight = CurrentItem.Height / (Item.TableSetting.RowNumber + 1);
                    }
                    double width = Item.TableSetting.ColumnWidth.Sum();
                    // The height rebuild inverts the split exactly: 10 per row times 21 rows gives
                    // back the 210 that was divided.
                    double height = (Item.TableSetting.RowNumber + 1) * Item.TableSetting.RowHeight;
                    CurrentItem.isFirstSize = true;

                    CurrentItem.EndPoint = new Point(CurrentItem.StartPoint.X + width, CurrentItem.StartPoint.Y + height);
                    CurrentItem.ShapeExRenderSize = new Rect(CurrentItem.StartPoint, CurrentItem.EndPoint);
                    CurrentItem.Width = CurrentItem.ShapeExRenderSize.Width;
                    CurrentItem.Height = CurrentItem.ShapeExRenderSize.Height;
                    Canvas.SetLeft(CurrentItem, CurrentItem.ShapeExRenderSize.Left);
                    Canvas.SetTop(CurrentItem, CurrentItem.ShapeExRenderSize.Top);

                    CurrentItem.Load(Item, Project);
                    // Returned only after the bounds and Load are done, as in the other table
                    // branches.
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicAlarmExplorer))
            {
                try
                {
                    GraphicAlarmExplorer Item = (GraphicAlarmExplorer)AddItem;
                    GraphicAlarmExplorerEx CurrentItem = (GraphicAlarmExplorerEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The alarm explorer's automatic sizing is given the whole item, while the
                    // bounds rebuild below reads Item.Table, so that is where its sizes must land.
                    if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Project.TargetMachine, ObjectList.GraphicAlarmExplorer), ReferenceFileFunc.GRAPHICALARMEXPLORER_AUTODRAWING))
                    {
                        AlarmExplorerFunc.AutoWidth(Project, Item, false);
                        AlarmExplorerFunc.AutoHeight(Project, Item, false);
                    }
                    else
                    {
                        // No column is hidden in this kind: every entry gets an equal share, e.g.
                        // 240 over 6 gives 40.
                        double equalWidth = CurrentItem.Width / Item.Table.ColumnWidth.Count;
                        for (int i = 0; i < Item.Table.ColumnWidth.Count; i++) Item.Table.ColumnWidth[i] = equalWidth;
                        // One header row is always added to the row count here.
                        Item.Table.RowHeight = CurrentItem.Height / (Item.Table.RowNumber + 1);
                    }
                    double width = Item.Table.ColumnWidth.Sum();
                    // The plus-one row rule matches the split, e.g. a height of 256 with 15 rows
                    // gives 16 per row, and 16 rows of 16 rebuild 256.
                    double height = (Item.Table.RowNumber + 1) * Item.Table.RowHeight;
                    CurrentItem.isFirstSize = true;

                    CurrentItem.EndPoint = new Point(CurrentItem.StartPoint.X + width, CurrentItem.StartPoint.Y + height);
                    CurrentItem.ShapeExRenderSize = new Rect(CurrentItem.StartPoint, CurrentItem.EndPoint);
                    CurrentItem.Width = CurrentItem.ShapeExRenderSize.Width;
                    // The new Width and Height are written for grouped and ungrouped controls
                    // alike, so a grouped alarm explorer takes its new size while keeping its
                    // current canvas offsets.
                    CurrentItem.Height = CurrentItem.ShapeExRenderSize.Height;
                    // Canvas position is set only for items not inside a group.
                    if (CurrentItem.isParentGroup == false)
                    {
                        // Top is written before Left here. The two attached values are
                        // independent, so the order does not change where the control ends up.
                        Canvas.SetTop(CurrentItem, CurrentItem.ShapeExRenderSize.Top);
                        Canvas.SetLeft(CurrentItem, CurrentItem.ShapeExRenderSize.Left);
                    }
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicLogAlarm))
            {
                try
                {
                    GraphicLogAlarm Item = (GraphicLogAlarm)AddItem;
                    GraphicLogAlarmEx CurrentItem = (GraphicLogAlarmEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The log alarm checks its own reference key, so its automatic sizing is
                    // switched apart from the other table kinds.
                    if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Project.TargetMachine, ObjectList.GraphicLogAlarm), ReferenceFileFunc.GRAPHICLOGALARM_AUTODRAWING))
                    {
                        LogAlarmFunc.AutoWidth(Project, Item, false);
                        LogAlarmFunc.AutoHeight(Project, Item, false);
                    }
                    else
                    {
                        // Each optional column that is turned off is taken out of the divisor and
                        // given width 0 in the loop below, so the visible columns fill the whole
                        // width. With 7 entries and two of them off, a width of 500 gives 100 per
                        // visible column.
                        int sub = 0;
                        if (Item.Table.Usearise == false)
                            sub = sub + 1;
                        if (Item.Table.UseGroup == false)
                            sub = sub + 1;
                        if (Item.Table.UseRepair == false)
                            sub = sub + 1;
                        if (Item.Table.UseComfirm == false)
                            sub = sub + 1;

                        // With all four optional columns on, sub stays 0 and, e.g., a width of 600
                        // over 6 entries gives 100 per column.
                        double equalWidth = CurrentItem.Width / (Item.Table.ColumnWidth.Count - sub);
                        for (int i = 0; i < Item.Table.ColumnWidth.Count; i++)
                        {
                            // The optional columns sit at fixed indexes 0, 2, 3 and 4; index 1 and
                            // anything past 4 always get a share. Reordering the columns needs
                            // these indexes changed to match.
                            if (i == 0)
                            {
                                if (Item.Table.Usearise == false)
                                {
                                    Item.Table.ColumnWidth[i] = 0;
                                    continue;
                                }
                            }
                            else if (i == 2)
                            {
                                if (Item.Table.UseGroup == false)
                                {
                                    Item.Table.ColumnWidth[i] = 0;
                                    continue;
                                }
                            }
                            else if (i == 3)
                            {
                                if (Item.Table.UseRepair == false)
                                {
                                    Item.Table.ColumnWidth[i] = 0;
                                    continue;
                                }
                            }
                            else if (i == 4)
                            {
                                if (Item.Table.UseComfirm == false)
                                {
                                    Item.Table.ColumnWidth[i] = 0;
                                    continue;
                                }
                            }
                            // Every visible column ends here. An optional index whose flag is on
                            // falls out of its if-block and gets the same share as index 1.
                            Item.Table.ColumnWidth[i] = equalWidth;
                        }
                        // One header row is always added here.
                        Item.Table.RowHeight = CurrentItem.Height / (Item.Table.RowNumber + 1);
                    }
                    double width = Item.Table.ColumnWidth.Sum();
                    // Zeroed columns add nothing to the sum, so, e.g., 5 visible columns of 100
                    // give back a width of 500.
                    double height = (Item.Table.RowNumber + 1) * Item.Table.RowHeight;
                    CurrentItem.isFirstSize = true;

                    CurrentItem.EndPoint = new Point(CurrentItem.StartPoint.X + width, CurrentItem.StartPoint.Y + height);
                    CurrentItem.ShapeExRenderSize = new Rect(CurrentItem.StartPoint, CurrentItem.EndPoint);
                    CurrentItem.Width = CurrentItem.ShapeExRenderSize.Width;
                    CurrentItem.Height = CurrentItem.ShapeExRenderSize.Height;
                    Canvas.SetLeft(CurrentItem, CurrentItem.ShapeExRenderSize.Left);
                    Canvas.SetTop(CurrentItem, CurrentItem.ShapeExRenderSize.Top);

                    // Load runs with the hidden columns already at width 0 in Item.Table.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicFileList))
            {
                try
                {
                    GraphicFileList Item = (GraphicFileList)AddItem;
                    GraphicFileListEx CurrentItem = (GraphicFileListEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    Rect itemrect = PointFunc.PointTransRect(Item.GraphicLayer.Point);
                    // File lists take no table arithmetic in this method, so their record reaches
                    // Load exactly as the caller passed it.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicFileManager))
            {
                try
                {
                    GraphicFileManager Item = (GraphicFileManager)AddItem;
                    GraphicFileManagerEx CurrentItem = (GraphicFileManagerEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The file manager follows the plain lookup-and-Load path with no size step.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicPanelRect))
            {
                try
                {
                    GraphicPanelRect Item = (GraphicPanelRect)AddItem;
                    GraphicPanelRectEx CurrentItem = (GraphicPanelRectEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The panel rectangle branch does no geometry work of its own and relies on
                    // Load alone.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicStatisticsGraph))
            {
                try
                {
                    GraphicStatisticsGraph Item = (GraphicStatisticsGraph)AddItem;
                    GraphicStatisticsGraphEx CurrentItem = (GraphicStatisticsGraphEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // Graph, pie, trend and distribution records take the plain path too, and none
                    // of their sizing is computed in this method.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicPie))
            {
                try
                {
                    GraphicPie Item = (GraphicPie)AddItem;
                    GraphicPieEx CurrentItem = (GraphicPieEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicPanelCircle))
            {
                try
                {
                    GraphicPanelCircle Item = (GraphicPanelCircle)AddItem;
                    GraphicPanelCircleEx CurrentItem = (GraphicPanelCircleEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicRealTrend))
            {
                try
                {
                    GraphicRealTrend Item = (GraphicRealTrend)AddItem;
                    GraphicRealTrendEx CurrentItem = (GraphicRealTrendEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicRealDistribution))
            {
                try
                {
                    GraphicRealDistribution Item = (GraphicRealDistribution)AddItem;
                    GraphicRealDistributionEx CurrentItem = (GraphicRealDistributionEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // Each of these plot kinds pairs with its own Ex control, so a real-time
                    // record cannot be loaded into a logging control of the same shape.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicLoggingTrend))
            {
                try
                {
                    GraphicLoggingTrend Item = (GraphicLoggingTrend)AddItem;
                    GraphicLoggingTrendEx CurrentItem = (GraphicLoggingTrendEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicLoggingDistribution))
            {
                try
                {
                    GraphicLoggingDistribution Item = (GraphicLoggingDistribution)AddItem;
                    GraphicLoggingDistributionEx CurrentItem = (GraphicLoggingDistributionEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicRecipeListEdit))
            {
                try
                {
                    GraphicRecipeListEdit Item = (GraphicRecipeListEdit)AddItem;
                    GraphicRecipeListEditEx CurrentItem = (GraphicRecipeListEditEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // itemrect is computed once and reused by the manual split and by the bounds
                    // below, so both see the same stored rectangle.
                    Rect itemrect = PointFunc.PointTransRect(Item.GraphicLayer.Point);
                    if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Project.TargetMachine, ObjectList.GraphicRecipeListEdit), ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_AUTODRAWING))
                    {
                        // The automatic path sizes Item.Table from the project and display
                        // settings. The stored rectangle plays no part in it and is used only
                        // later for the bounds.
                        RecipeListEditFunc.AutoWidth(Project, Item.NumberDefault, Item.Table, Item.CharDisplay, false);
                        RecipeListEditFunc.AutoHeight(Project, Item.NumberDefault, Item.Table, Item.CharDisplay, false);
                    }
                    else
                    {
                        // This type takes its size from the stored GraphicLayer points, not from
                        // the current control size.
                        double equalWidth = itemrect.Width / Item.Table.ColumnWidth.Count;
                        for (int i = 0; i < Item.Table.ColumnWidth.Count; i++) Item.Table.ColumnWidth[i] = equalWidth;
                        // A header row is always added, e.g. a stored height of 180 with 8 rows
                        // gives 20 per row.
                        Item.Table.RowHeight = itemrect.Height / (Item.Table.RowNumber + 1);
                    }
                    double width = Item.Table.ColumnWidth.Sum();
                    // After the manual split, width and height reproduce itemrect's size, so
                    // EndPoint falls on the rectangle's far corner. The two can differ only after
                    // automatic sizing.
                    double height = (Item.Table.RowNumber + 1) * Item.Table.RowHeight;
                    CurrentItem.isFirstSize = true;

                    // ShapeExRenderSize, Width, Height and position come from the stored
                    // rectangle, while EndPoint comes from the recalculated table sizes, so
                    // EndPoint can differ from the rectangle's far corner.
                    CurrentItem.EndPoint = new Point(itemrect.X + width, itemrect.Y + height);
                    // Left and Top come from itemrect, not from CurrentItem.StartPoint, which this
                    // branch does not change.
                    CurrentItem.ShapeExRenderSize = itemrect;
                    CurrentItem.Width = itemrect.Width;
                    CurrentItem.Height = itemrect.Height;
                    // Canvas placement also follows the stored rectangle, matching
                    // ShapeExRenderSize set just above.
                    Canvas.SetLeft(CurrentItem, itemrect.Left);
                    Canvas.SetTop(CurrentItem, itemrect.Top);

                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicDigitalClock))
            {
                try
                {
                    GraphicDigitalClock Item = (GraphicDigitalClock)AddItem;
                    GraphicDigitalClockEx CurrentItem = (GraphicDigitalClockEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The clock branch returns to the plain lookup-and-Load path with no size
                    // step.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicBitWindows))
            {
                try
                {
                    GraphicBitWindows Item = (GraphicBitWindows)AddItem;
                    GraphicBitWindowsEx CurrentItem = (GraphicBitWindowsEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // Bit windows and word windows are separate Ex control types, each found by
                    // the same layer key lookup.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicWordWindows))
            {
                try
                {
                    GraphicWordWindows Item = (GraphicWordWindows)AddItem;
                    GraphicWordWindowsEx CurrentItem = (GraphicWordWindowsEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicPointMove))
            {
                try
                {
                    GraphicPointMove Item = (GraphicPointMove)AddItem;
                    GraphicPointMoveEx CurrentItem = (GraphicPointMoveEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The point move record is loaded the same way as the shapes, with no geometry
                    // computed here.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicMultimedia))
            {
                try
                {
                    GraphicMultimedia Item = (GraphicMultimedia)AddItem;
                    GraphicMultimediaEx CurrentItem = (GraphicMultimediaEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The multimedia control receives the record and project only through Load.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            else if (AddItem.GetType() == typeof(GraphicOptionList))
            {
                try
                {
                    GraphicOptionList Item = (GraphicOptionList)AddItem;
                    GraphicOptionListEx CurrentItem = (GraphicOptionListEx)DrawPannel.FindItem(Item.GraphicLayer.ObjectKey);
                    // The option list is the last kind checked; a record of any other runtime type
                    // skips every branch.
                    CurrentItem.Load(Item, Project);
                    return CurrentItem;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
                }
            }
            // Reached when no branch matched or a branch caught an exception; callers get null and
            // no canvas control.
            return null;
        }
        #endregion
    }
}
