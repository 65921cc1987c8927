/*
 * Runs the control's interactive tools from its mouse and hook events. Mouse down starts or
 * advances a tool, mouse move updates a live preview, and mouse up or a second click finishes it
 * through ModeEnd. The tools are measuring, area selection, width checking, line finding,
 * freehand, line and polygon drawing, and shape drawing. All handlers share MODE, LastPointData
 * and the LastMouseLine, LastCrackMode, LastCrackItem and LastFigureItem fields, so a down, move
 * and up belong to one drawing only while MODE stays the same. BlockingUndoRedo is raised while a
 * tool draws and lowered when it ends, so the item-change hook records history only for finished
 * work. Other hooks draw the tape-line ruler and item overlays, truncate the zoom and show it in
 * the registered combo boxes, and the public methods start or cancel the modes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using AForge.Math;
using AForge;
using AForge.Imaging;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl
    {
        /// <summary>
        /// Dispatches a left-button press by MODE; other buttons do nothing. Returns true only
        /// after a measuring click, and false otherwise.
        /// </summary>
        private bool Util_MouseDown(MouseEventArgs e)
        {
            bool ret = false;

            if (e.Button == MouseButtons.Left)
            {
                // Measuring uses two clicks. The first creates the MEASLINE item with a single
                // point, and the second sets both end points and completes the mode.
                if (this.MODE == Type.GraphicsUtilMode.MeasMode)
                {
                    var addpoint = new PointF();
                    addpoint.X = this.LastPointData.CurrentPoint.X;
                    addpoint.Y = this.LastPointData.CurrentPoint.Y;

                    if (MeasItem == null)
                    {
                        Type.HSModeNotify e2 = new Type.HSModeNotify(MODE, Type.GraphicsWorkFlag.ProcessStart, true);
                        Fire_Hs_ModeNotify(e2);

                        // StringData layout read back by Util_Fire_HS_AfterItemDrawing: [0] edit
                        // flag, [1] show-text flag, [2] text colour string, [3] unused.
                        string[] StringData = { this.MeasCanEdit.ToString(), this.MeasShowText.ToString(), MeasTextColor.ToColor(), null };

                        MeasItem = HSAddItemDrawLine("MEASLINE", "길이재기", "meastool", new PointF[] { addpoint }, 2f, MeasTextColor,
                            200, true,
                            MeasCanEdit,//can resize
                            MeasCanEdit,//can move
                            false,//Not ModPopup
                            null, //Cursor
                            null //ToolTip
                            );

                        MeasItem.StringData = StringData;
                    }
                    else
                    {
                        // Keeps the first point of the line and replaces the end with this click,
                        // giving a two-point line whose AllLength is the measurement.
                        this.HSItemPointChange("MEASLINE", new PointF[] { MeasItem.Lines[0], addpoint }, true);
                        this.ModeEnd(Type.GraphicsWorkFlag.Complete, Type.GraphicsUtilMode.None);
                    }
                    ret = true;

                }
                else if (this.MODE == Type.GraphicsUtilMode.AreaDetecter || this.MODE == Type.GraphicsUtilMode.AreaDetecterWhite ||
                    (this.MODE == Type.GraphicsUtilMode.AutoAreaDetecter && !AutoAreaFull))
                {
                    // AutoAreaMode 1 means a drag has begun. The start point is kept in three
                    // coordinate spaces (real, source and screen), indexed 0 for start and 1 for
                    // end.
                    AutoAreaMode = 1;
                    AutoAreaPT[0] = this.LastPointData.PtRealPoint;
                    AutoAreaSOUPT[0] = this.LastPointData.CurrentPoint;
                    // Screen coordinates are kept because ControlPaint.DrawReversibleFrame takes
                    // screen coordinates, not client ones.
                    AutoAreaSCRPT[0] = (PointF)this.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                    // An empty rectangle makes the first erase-draw in MouseMove harmless.
                    this.AreaRectangle = new Rectangle(0, 0, 0, 0);
                }
                else if (this.MODE == Type.GraphicsUtilMode.WideChecker || this.MODE == Type.GraphicsUtilMode.WideCheckerDiff)
                {
                    // The boolean tells ProcessWideCheck which of the two width-checker modes is
                    // active.
                    ProcessWideCheck(this.MODE == Type.GraphicsUtilMode.WideChecker);
                }
                else if (this.MODE == Type.GraphicsUtilMode.LineFinder)
                {
                    int pointWidth = 1;
                    PointF ptScr = new PointF(this.LastPointData.CurrentPoint.X, this.LastPointData.CurrentPoint.Y);
                    PointF ptRel = new PointF(this.LastPointData.PtRealPoint.X, this.LastPointData.PtRealPoint.Y);

                    // Real and source points are appended in parallel, so index n in
                    // LineFinderReal matches index n in LineFinderSource.
                    this.LineFinderReal.Add(ptRel);
                    this.LineFinderSource.Add(ptScr);

                    // Increments the counter until the key is free, so each marker gets a key not
                    // already present. If LineFinderPoint3 exists with the counter at 2, the loop
                    // goes to 3 and then 4 and uses LineFinderPoint4.
                    do
                    {
                        LineFindPointCount++;
                    } while (HSItemExist("LineFinderPoint" + LineFindPointCount.ToString()));

                    // Marks the clicked point with a filled ellipse from pointWidth on each side,
                    // a box 2 units wide centred on the click.
                    HSAddItemDrawEllipseFill("LineFinderPoint" + LineFindPointCount.ToString(), "변곡점", "LineFinderPoint"
                        , new PointF(ptScr.X - pointWidth, ptScr.Y - pointWidth)
                        , new PointF(ptScr.X + pointWidth, ptScr.Y + pointWidth),
                        Color.Red, Color.DarkRed, 1f, 120,
                        true, false, false, false,
                        null, null);
                    // Notifies ProcessStart on every click once two or more points exist, not only
                    // on the second.
                    if (LineFinderSource.Count >= 2)
                    {
                        Type.HSModeNotify e2 = new Type.HSModeNotify(MODE, Type.GraphicsWorkFlag.ProcessStart, true);
                        Fire_Hs_ModeNotify(e2);
                    }
                }
                else if (this.MODE == Type.GraphicsUtilMode.FreeDraw || this.MODE == Type.GraphicsUtilMode.LineDraw ||
                    this.MODE == Type.GraphicsUtilMode.ClickMultiPolygonDraw)
                {
                    this.LastCrackPoint = this.LastPointData.CurrentPoint;

                    // LastCrackMode true means a line is already under way, so the click only
                    // appends a vertex and pushes the whole point list into the item.
                    if (LastCrackMode)
                    {
                        LastMouseLine.Add(LastCrackPoint);
                        HSItemPointChange(LastCrackItem.Key, LastMouseLine.ToArray(), true);
                        if (MODE == Type.GraphicsUtilMode.ClickMultiPolygonDraw)
                        {
                            // ClickMultiPolygonDraw keeps a companion item, keyed with an "mpoly"
                            // suffix, whose points must follow the main item.
                            HSItemPointChange(LastCrackItem.Key + "mpoly", LastMouseLine.ToArray(), true);
                        }
                    }
                    else
                    {
                        // Undo recording is suspended first, so the point changes made while
                        // drawing do not each enter the history.
                        this.BlockingUndoRedo = true;
                        this.LastCrackMode = true;
                        this.LastMouseLine = new List<PointF>();

                        this.LastMouseLine.Add(LastCrackPoint);

                        // The point list is passed as the notification payload, so listeners see
                        // the same list instance the control keeps adding to.
                        object o = this.LastMouseLine;

                        Type.HSModeNotify e2 = new Type.HSModeNotify(MODE, Type.GraphicsWorkFlag.ProcessStart, o);
                        Fire_Hs_ModeNotify(e2);

                        // A listener can veto the start with Cancel. The drawing state is then
                        // cleared and the mode stays as it was.
                        if (e2.Cancel)
                        {
                            this.LastCrackMode = false;
                            this.LastMouseLine = new List<PointF>();

                            return ret;
                        }
                        else if (this.LastCrackItem == null)
                        {
                            this.ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
                            return ret;
                        }
                        else
                        {
                            if (MODE == Type.GraphicsUtilMode.ClickMultiPolygonDraw)
                            {
                                // Seeds the multipolygon with the click and a second point one
                                // unit right and down, so the payload holds two distinct points.
                                List<PointF> ms = new List<PointF>();
                                ms.Add(this.LastCrackPoint);
                                ms.Add(new PointF(this.LastCrackPoint.X + 1, this.LastCrackPoint.Y + 1));
                                o = ms;

                                Type.HSModeNotify e3 = new Type.HSModeNotify(MODE, Type.GraphicsWorkFlag.Processing, o);
                                Fire_Hs_ModeNotify(e3);
                                // Same rule as LastCrackItem: with no LastMultiPolygonItem after
                                // the Processing notification, the mode is cancelled.
                                if (LastMultiPolygonItem == null)
                                {
                                    this.ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
                                    return ret;
                                }
                            }
                        }
                    }
                }
                else if (this.MODE == Type.GraphicsUtilMode.CircleDraw || this.MODE == Type.GraphicsUtilMode.RectangleDraw || this.MODE == Type.GraphicsUtilMode.PolygonDraw
                    || this.MODE == Type.GraphicsUtilMode.MultiPolygonDraw || this.MODE == Type.GraphicsUtilMode.TriangleDraw)
                {
                    // The list is appended to, not replaced. MouseMove uses LastMouseLine[0] as
                    // the fixed corner, so this click becomes the anchor only if the list starts
                    // empty.
                    this.LastCrackPoint = this.LastPointData.CurrentPoint;
                    this.LastCrackMode = true;
                    this.LastMouseLine.Add(LastCrackPoint);

                    this.BlockingUndoRedo = true;

                    object o = this.LastMouseLine;

                    Type.HSModeNotify e1 = new Type.HSModeNotify(MODE, Type.GraphicsWorkFlag.ProcessStart, o);
                    Fire_Hs_ModeNotify(e1);

                    // A vetoed start clears the drawing state and also lowers BlockingUndoRedo,
                    // since nothing will complete the shape.
                    if (e1.Cancel)
                    {
                        this.LastCrackMode = false;
                        this.LastMouseLine = new List<PointF>();
                        this.BlockingUndoRedo = false;

                        return ret;
                    }
                    else if (this.LastFigureItem == null)
                    {
                        this.ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
                        this.BlockingUndoRedo = false;
                        return ret;
                    }
                    
                }
            }
            return ret;
        }

        /// <summary>
        /// Updates the live preview of the active tool on each move. It always returns false.
        /// </summary>
        private bool Util_MouseMove(MouseEventArgs e)
        {
            bool ret = false;

            if (this.MODE == Type.GraphicsUtilMode.MeasMode)
            {
                if (this.MeasItem != null)
                {
                    var addpoint = new PointF();
                    addpoint.X = this.LastPointData.CurrentPoint.X;
                    addpoint.Y = this.LastPointData.CurrentPoint.Y;

                    // Rubber-bands the measuring line from its fixed first point to the cursor and
                    // reports the current length as the Processing payload.
                    this.HSItemPointChange("MEASLINE", new PointF[] { MeasItem.Lines[0], addpoint }, true);

                    Type.HSModeNotify e2 = new Type.HSModeNotify(MODE, Type.GraphicsWorkFlag.Processing, (double)this.MeasItem.AllLength);
                    Fire_Hs_ModeNotify(e2);

                    this.Invalidate();
                }
            }
            else if (this.MODE == Type.GraphicsUtilMode.AreaDetecter || this.MODE == Type.GraphicsUtilMode.AreaDetecterWhite ||
                (this.MODE == Type.GraphicsUtilMode.AutoAreaDetecter && !AutoAreaFull))
            {
                if (AutoAreaMode == 1)
                {
                    // DrawReversibleFrame draws by inverting screen pixels, so drawing the old
                    // rectangle again erases it before the new one is drawn.
                    ControlPaint.DrawReversibleFrame(this.AreaRectangle, this.BackColor, FrameStyle.Dashed);
                    var tess = this.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                    AutoAreaSCRPT[1] = (PointF)tess;

                    // Width and height are negative when dragging up or left. From a start at
                    // (100,100) to (80,150), w = -20 and h = 50.
                    int w = (tess.X - (int)AutoAreaSCRPT[0].X);
                    int h = (tess.Y - (int)AutoAreaSCRPT[0].Y);

                    this.AreaRectangle = new Rectangle((int)AutoAreaSCRPT[0].X, (int)AutoAreaSCRPT[0].Y, w, h);
                    ControlPaint.DrawReversibleFrame(this.AreaRectangle, this.BackColor, FrameStyle.Dashed);
                }
            }
            else if (this.MODE == Type.GraphicsUtilMode.FreeDraw)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (LastCrackMode)
                    {
                        this.LastCrackPoint = this.LastPointData.CurrentPoint;

                        // Compares against the last recorded vertex, not the previous mouse
                        // position.
                        PointF ptScr = this.LastMouseLine[this.LastMouseLine.Count - 1];

                        // Thins the stroke by adding a vertex only once the cursor is at least
                        // FreeDrawLineStep from the last one. With a step of 5, a move from (0,0)
                        // to (3,4) has distance 5 and is kept.
                        if (this.HSDistance(ptScr, LastCrackPoint) >= FreeDrawLineStep)
                        {
                            LastMouseLine.Add(LastCrackPoint);
                            HSItemPointChange(LastCrackItem.Key, LastMouseLine.ToArray(), true);
                        }
                    }
                }
            }
            else if (this.MODE == Type.GraphicsUtilMode.CircleDraw || this.MODE == Type.GraphicsUtilMode.RectangleDraw ||this.MODE == Type.GraphicsUtilMode.TriangleDraw || this.MODE == Type.GraphicsUtilMode.PolygonDraw
                || this.MODE == Type.GraphicsUtilMode.MultiPolygonDraw)
            {
            
                if (LastCrackMode)
                {
                    // The cast assumes each of these modes has a value exactly 10 above the
                    // matching DrawType value.
                    Type.DrawType type = (Type.DrawType)(this.MODE - 10);

                    if (type == Type.DrawType.Circle ||  type == Type.DrawType.Rectangle || type == Type.DrawType.Triangle)
                    {
                        // Circle, rectangle and triangle are defined by two points: the anchor
                        // from mouse down and the cursor.
                        this.HSItemPointChange(this.LastFigureItem.Key, new PointF[] { this.LastMouseLine[0], this.LastPointData.CurrentPoint }, true);
                    }
                    else if (type == Type.DrawType.Polygon || type == Type.DrawType.MultiPolygon)
                    {
                        // Polygon previews become an axis-aligned rectangle with four corners. An
                        // anchor (10,20) and cursor (50,60) give (10,20), (50,20), (50,60),
                        // (10,60).
                        HSItemPointChange(this.LastFigureItem.Key,new PointF[]{this.LastMouseLine[0],
                            new PointF(this.LastPointData.CurrentPoint.X,this.LastMouseLine[0].Y),  
                          this.LastPointData.CurrentPoint,
                          new PointF(this.LastMouseLine[0].X,this.LastPointData.CurrentPoint.Y) }, true);
                    }

                    this.Invalidate();
                }
            }
          
            return ret;
        }

        /// <summary>
        /// Finishes drags begun in Util_MouseDown. It always returns false.
        /// </summary>
        private bool Util_MouseUp(MouseEventArgs e)
        {
            bool ret = false;

            if (this.MODE == Type.GraphicsUtilMode.AreaDetecter || this.MODE == Type.GraphicsUtilMode.AreaDetecterWhite ||
                (this.MODE == Type.GraphicsUtilMode.AutoAreaDetecter && !AutoAreaFull))
            {
                // Only a drag started in this mode (AutoAreaMode 1) is finished. The final frame
                // is erased and redrawn at the release point.
                if (AutoAreaMode == 1)
                {
                    ControlPaint.DrawReversibleFrame(this.AreaRectangle, this.BackColor, FrameStyle.Dashed);
                    var tess = this.PointToScreen(new System.Drawing.Point(e.X, e.Y));

                    AutoAreaPT[1] = this.LastPointData.PtRealPoint;
                    AutoAreaSOUPT[1] = this.LastPointData.CurrentPoint;
                    AutoAreaSCRPT[1] = (PointF)tess;

                    int w = (tess.X - (int)AutoAreaSCRPT[0].X);
                    int h = (tess.Y - (int)AutoAreaSCRPT[0].Y);

                    this.AreaRectangle = new Rectangle((int)AutoAreaSCRPT[0].X, (int)AutoAreaSCRPT[0].Y, w, h);
                    ControlPaint.DrawReversibleFrame(this.AreaRectangle, this.BackColor, FrameStyle.Dashed);

                    // AutoAreaMode 2 marks the selection as finished, so further moves stop
                    // redrawing the frame.
                    AutoAreaMode = 2;
                    this.Invalidate();

                    this.BlockingUndoRedo = true;

                    // A temporary FAREA rectangle is added in source coordinates from the stored
                    // start and end points. It is the item handed to the processing call.
                    var item = HSAddItemDrawRectangleFill("FAREA", "대상영역", "FAREA", AutoAreaSOUPT[0], AutoAreaSOUPT[1],
                        Color.Transparent, Color.White, 1f, 255, true, false, false, true, null, null);

                    // The user confirms processing. Declining restores undo recording and ends the
                    // mode with PrevModeClear.
                    if (MessageBox.Show("해당 영역에서 처리(Process) 하시겠습니까?", "추출", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (this.MODE == Type.GraphicsUtilMode.AutoAreaDetecter && !AutoAreaFull)
                        {
                            this.ProcessAreaAutoFull(item);
                        }
                        else
                        {
                            this.ProcessAreaAuto(item);
                        }
                    }
                    else
                    {
                        this.BlockingUndoRedo = false;
                        this.ModeEnd(Type.GraphicsWorkFlag.PrevModeClear, Type.GraphicsUtilMode.None);
                    }

                    // The temporary FAREA item is removed after either answer, once processing has
                    // returned.
                    this.HSItemReMove(item.Key, false);
                }
            }
            else if (this.MODE == Type.GraphicsUtilMode.FreeDraw)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (LastCrackMode)
                    {
                        this.LastCrackPoint = this.LastPointData.CurrentPoint;

                        PointF ptScr = this.LastMouseLine[this.LastMouseLine.Count - 1];

                        // The release point is always appended, even when closer than
                        // FreeDrawLineStep, so the stroke ends exactly where the button was
                        // released.
                        LastMouseLine.Add(LastCrackPoint);
                        this.HSItemPointChange(LastCrackItem.Key, LastMouseLine.ToArray(), true);
                        // Undo recording is lowered before the add event is raised, so the
                        // finished item can be recorded once in the history.
                        this.BlockingUndoRedo = false;
                        HsItemAddEvent(LastCrackItem, false);
                        this.ModeEnd(Type.GraphicsWorkFlag.Complete, Type.GraphicsUtilMode.None);
                    }
                }
            }
            else if (this.MODE == Type.GraphicsUtilMode.CircleDraw || this.MODE == Type.GraphicsUtilMode.RectangleDraw || this.MODE == Type.GraphicsUtilMode.TriangleDraw || this.MODE == Type.GraphicsUtilMode.PolygonDraw
                || this.MODE == Type.GraphicsUtilMode.MultiPolygonDraw)
            {
                // LastCrackMode is only true after a start that was neither vetoed nor cancelled,
                // so LastFigureItem is set here.
                if (LastCrackMode)
                {
                    this.BlockingUndoRedo = false;
                    HsItemAddEvent(LastFigureItem, false);

                    this.ModeEnd(Type.GraphicsWorkFlag.Complete, Type.GraphicsUtilMode.None);               
                }
            }
            return ret;
        }


        /// <summary>
        /// Placeholder hook with no behaviour. It returns false, as do the other empty hooks in
        /// this file.
        /// </summary>
        private bool Util_DoubleClick(EventArgs e)
        {
            bool ret = false;


            return ret;
        }

        /// <summary>
        /// Reports measuring lengths and records item changes in the undo history. Modifying flags
        /// are ignored, so only settled changes count.
        /// </summary>
        private bool Util_Fire_HS_HSItemInfoChanged(Type.HSItemInfoChanged e)
        {
            bool ret = false;
            if (e.Flag == Type.ItemChangeFlag.Modifying) return ret;


            if (e.HSItemDraw != null)
            {
                if(e.HSItemDraw.Key == "MEASLINE")
                {
                    // A MEASLINE that is being cleared or removed reports nothing. Any other
                    // change reports the new length if the line has two or more points.
                    if (e.Flag == Type.ItemChangeFlag.PGMClear
                        || e.Flag == Type.ItemChangeFlag.Remove)
                    {

                    }
                    else
                    {
                        if (e.HSItemDraw.Lines != null && e.HSItemDraw.Lines.Length >= 2)
                        {
                            Type.HSModeNotify e2 = new Type.HSModeNotify(Type.GraphicsUtilMode.MeasMode, Type.GraphicsWorkFlag.Processing, (double)e.HSItemDraw.AllLength);
                            Fire_Hs_ModeNotify(e2);

                        }
                    }
                }

                // Changes made while a tool is drawing are skipped, because BlockingUndoRedo is
                // then true.
                if (!this.BlockingUndoRedo)
                {                
                    Type.DrawingHistoryData data = new Type.DrawingHistoryData(e.Flag, e.HSItemDraw,true);
                    // Each history entry pairs the new change with LastPdata, the previous change,
                    // which is then replaced by the current one.
                    GraphicsControl.HistoryObject obj = new HistoryObject(this, data, this.LastPdata);
                    this.History.Add(obj);

                    // After every recorded change, listeners get the current undo and redo state
                    // and lists.
                    this.Fire_Hs_UndoChanged(new Type.HSUndoChanged(this.CanUndo, this.CanRedo, this.UndoCount, this.RedoCount,
                        History.UndoList(), History.RedoList()));

                    this.LastPdata = new Type.DrawingHistoryData(e.Flag, e.HSItemDraw,true);
                }
            }
            return ret;
        }

        private bool Util_Fire_HS_ItemSelectChanged(Type.HSItemSelectChanged e)
        {
            bool ret = false;

            return ret;
        }

        private bool Util_Fire_Hs_Point(Type.HSMousePoint e)
        {
            bool ret = false;
            


            return ret;
        }

        private bool Util_Fire_Hs_UndoChanged(Type.HSUndoChanged arg)
        {
            bool ret = false;


            return ret;
        }

        private bool Util_Fire_Hs_ModeNotify(Type.HSModeNotify e)
        {
            bool ret = false;



            return ret;
        }

        private bool Util_Fire_HS_GraphicsDrawing(Type.HSGraphicsDrawings e)
        {
            bool ret = false;

           

            return ret;
        }

        private bool Util_Fire_HS_ItemClick(Type.HsItemClicked e)
        {
            bool ret = false;
            // Only a double-click on an item keyed "tapeline" is handled. It opens the ruler
            // option dialog and marks the click as handled.
            if (e.Hsdraw == null) return ret;
            if (e.type == Type.DrawItemInfoChangeType.MouseDoubleClick)
            {
                if (e.Hsdraw.Key == "tapeline")
                {
                    string[] StringData = e.Hsdraw.StringData;
                    // StringData layout: [1] unit step, [2] mid-tick interval, [3] big-tick
                    // interval, [4] width, [5] height, [6] alpha, [7] background flag. Width and
                    // height come from the item's geometry, so indices 4 and 5 are skipped.
                    int i = 1;
                    int RulerOneUnit = StringData[i++].ToInteger();
                    int RulerMid = StringData[i++].ToInteger();
                    int RulerBig = StringData[i++].ToInteger();
                    float RulerTotalWidth = e.Hsdraw.End.X - e.Hsdraw.Start.X;
                    i++;
                    float RulerTotalHeight = e.Hsdraw.End.Y - e.Hsdraw.Start.Y;
                    i++;
                    int RulerAlpha = StringData[i++].ToInteger();
                    bool RulerUseBG = StringData[i++].ToBool();

                    var frmopt = new Forms.FrmScreenRulerOption(RullerMinData, RullerMaxData,
                        RulerOneUnit, RulerMid, RulerBig, (int)RulerTotalWidth, RulerAlpha, RulerUseBG, TransUnit);

                    if (frmopt.ShowDialog() == DialogResult.OK)
                    {
                        RulerOneUnit = frmopt.RulerOneUnit.Value.ToInteger();
                        RulerMid = frmopt.RulerMid.Text.ToInteger();
                        RulerBig = frmopt.RulerBig.Text.ToInteger();
                        RulerTotalWidth = frmopt.RulerTotal.Text.ToInteger();

                        // Rebuilds End from Start plus the new width, keeping the height, so the
                        // ruler grows or shrinks to the right.
                        PointF ptTotal = new PointF(e.Hsdraw.Start.X + RulerTotalWidth, e.Hsdraw.Start.Y + RulerTotalHeight);
                        e.Hsdraw.End = ptTotal;

                        // Writes StringData back in the same eight-slot layout the drawing hook
                        // reads, so both hooks stay in step.
                        e.Hsdraw.StringData = new string[] { "0", RulerOneUnit.ToString(), RulerMid.ToString(), RulerBig.ToString(),
                    RulerTotalWidth.ToString(), RulerTotalHeight.ToString(), frmopt.RulerAlpha.Value.ToString(), frmopt.RulerUseBG.Checked.ToString()};

                        this.HSItemRefresh(e.Hsdraw);
                    }

                    ret = true;
                    e.Cancel = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Draws the tape-line ruler in place of the item's normal drawing. Items with fewer than
        /// eight StringData entries are left to default drawing.
        /// </summary>
        private bool Util_Fire_HS_ItemDrawing(Type.HSItemDrawing e)
        {
            bool ret = false;
            if(e.Hsdraw.Key == "tapeline")
            {
                string[] StringData = e.Hsdraw.StringData;
                if (StringData == null || StringData.Length <= 7) return ret;

                int i = 1;
                float RulerOneUnit = ((int)StringData[i++].ToInteger()).ToFloat();
                int RulerMid = StringData[i++].ToInteger();
                int RulerBig = StringData[i++].ToInteger();
                float RulerTotalWidth = e.Hsdraw.End.X - e.Hsdraw.Start.X;
                i++;
                float RulerTotalHeight = e.Hsdraw.End.Y - e.Hsdraw.Start.Y;
                i++;
                int RulerAlpha = StringData[i++].ToInteger();
                bool RulerUseBG = StringData[i++].ToBool();

                // All three colours share the stored alpha, so the ruler's transparency follows
                // the option dialog.
                var c1 = Color.FromArgb(RulerAlpha, Color.White);
                var c2 = Color.FromArgb(RulerAlpha, Color.Gray);
                var c3 = Color.FromArgb(RulerAlpha, Color.Black);
                if (RulerUseBG)
                {
                    e.G.FillRectangle(new Pen(c1).Brush, e.C);
                }

                e.G.DrawRectangle(new Pen(c2), e.C.X, e.C.Y, e.C.Width, e.C.Height);

                var p3 = new Pen(c3, 1);
                var p4 = new Pen(c3, 1.5f);
                var p5 = new Pen(c3, 2);

                // Ticks are laid out in item coordinates from Start and moved to screen space with
                // HSTransPointF before drawing.
                float nextX = e.Hsdraw.Start.X;
                float nextY = e.Hsdraw.Start.Y;
                float ccnt = 0;

                PointF prev = new PointF(nextX, nextY);

                // One tick per unit step across the width. The position at 0 is skipped, so the
                // first tick is one unit from Start.
                for (float i2 = 0; i2 < RulerTotalWidth; i2 += RulerOneUnit)
                {
                    if (i2 != 0)
                    {
                        var lpoint = HSTransPointF(new PointF(nextX, nextY));

                        var p = p3;
                        float lnH = 0;

                        // Big ticks (height 10, pen 2) take precedence over mid ticks (height 6,
                        // pen 1.5), and any other tick is small (height 3, pen 1). With RulerBig
                        // 10 and RulerMid 5, i2 = 10 is big, 15 is mid and 12 is small.
                        if (i2 % RulerBig == 0)
                        {
                            lnH = 10;
                            p = p5;

                            // The label is centred horizontally on the tick and placed in a box
                            // below it.
                            var sxz = e.G.MeasureString(ccnt.ToString(), this.SCRRulUnitFont);
                            e.G.DrawString(ccnt.ToString(), SCRRulUnitFont, new Pen(c2).Brush,
                                HSTransRectangleF(new PointF(nextX - sxz.Width / 2, nextY),
                                new PointF(nextX + sxz.Width / 2, nextY + 13 + lnH)), AllCenterFormat);

                            prev = new PointF(nextX, nextY);
                        }
                        else if (i2 % RulerMid == 0)
                        {
                            lnH = 6;
                            p = p4;
                        }
                        else
                        {
                            lnH = 3;
                        }


                        var rpoint = HSTransPointF(new PointF(nextX, nextY + lnH));
                        e.G.DrawLine(p, lpoint, rpoint);
                    }

                    nextX += (float)RulerOneUnit;
                    // ccnt holds the previous i2 plus one when the next tick is drawn. With a unit
                    // of 1 it equals i2, so the tick at 10 is labelled 10.
                    ccnt = i2 + 1;
                }

                // The unit name goes bottom-left and the total length, with two decimals,
                // bottom-right of the item rectangle.
                e.G.DrawString("단위 : " + this.TransUnit, SCRRulFont, new Pen(c2).Brush, e.C,
                    AllLeftBottomFormat);
                e.G.DrawString("총길이 : " + RulerTotalWidth.ToString("0.00") + " " + TransUnit, SCRRulFont, new Pen(c2).Brush,
                    e.C, AllRightBottomFormat);

                e.Cancel = true;
            }
            return ret;
        }

        private bool Util_Fire_HS_AfterGraphicsDrawing(Type.HSGraphicsDrawings e)
        {
            bool ret = false;



            return ret;
        }

        /// <summary>
        /// Truncates the zoom to whole percent and shows it in every registered combo box.
        /// BlockingZoomCombo stops the combo's change handler from zooming again while the text is
        /// set.
        /// </summary>
        private bool Util_Fire_Hs_ZoomEvent(Type.HSZoom e)
        {
            bool ret = false;
            this.BlockingZoomCombo = true;

            string strzoom = (e.Zoom * 100f).ToTrim("");
            // A decimal point in the percentage means a fraction of a percent. Zoom 1.2345 gives
            // "123.45", and (int)123.45 / 100 yields 1.23.
            if (strzoom.IndexOf(".") >= 0)
            {
                string strdecimal = strzoom.Substring(strzoom.IndexOf(".") + 1);
                if (strdecimal.Length >= 1)
                {
                    e.Zoom = (int)(e.Zoom * 100f) / 100f;
                }
            }

            for (int i = 0; i < ZoomComboBox.Count; i++)
            {
                ZoomComboBox[i].ComboBoxControl.Text = (e.Zoom * 100f).ToString() + " %";
            }

            for (int i = 0; i < ZoomComboBoxs.Count; i++)
            {
                ZoomComboBoxs[i].Text = (e.Zoom * 100f).ToString() + " %";
            }

            this.BlockingZoomCombo = false;
            return ret;
        }

        string WWHMsg = "";

        /// <summary>
        /// Draws overlays after each item has been drawn, chosen by the item's key or group.
        /// </summary>
        private bool Util_Fire_HS_AfterItemDrawing(Type.HSItemDrawing e)
        {
            bool ret = false;
            if (e.Hsdraw != null)
            {
                if (e.Hsdraw.Key == "MEASLINE")
                {
                    if (e.Hsdraw.Lines != null && e.Hsdraw.Lines.Length >= 2)
                    {
                        bool EnableEdit = false;
                        bool ShowText = false;
                        Color TextColor = new Color();

                        string[] StringData = e.Hsdraw.StringData;

                        // Reads the flags written when the MEASLINE item was created. Without
                        // StringData, the text stays hidden.
                        if (StringData != null)
                        {
                            EnableEdit = StringData[0].ToBool();
                            ShowText = StringData[1].ToBool();
                            TextColor = iasm.Convert.ToColor(StringData[2].ToString());
                        }

                        if (ShowText)
                        {
                            // The length label is anchored at the maximum corner of the item's
                            // bounding points.
                            var p = e.Hsdraw.MinMaxPt.Max;
                            e.G.DrawString("길이:" + e.Hsdraw.AllLength.FormatNumber(2, false) + TransUnit, this.Font, new Pen(TextColor).Brush, HSTransPointF(p));
                        }

                    }
                }
                else if (e.Hsdraw.Key == "FAREA")
                {
                    // FAREA, FWIDTH and the PAREA group each draw their result bitmap, when
                    // present, over the item's rectangle.
                    if (this.BMPAAM != null) e.G.DrawImage(this.BMPAAM, e.C);
                }
                else if (e.Hsdraw.Key == "FWIDTH")
                {
                    if (this.BMPWWH != null) e.G.DrawImage(this.BMPWWH, e.C);
                }
                else if (e.Hsdraw.Group == "WidthChecker")
                {
                    // WidthChecker items show StringData[0] as text. StringData[1] picks the
                    // colour: "1" white, "2" cyan, "3" gray, anything else yellow.
                    if (e.Hsdraw.StringData != null && e.Hsdraw.StringData[0] != "")
                    {
                        Color colorSel = Color.Yellow;
                        if (e.Hsdraw.StringData[1] == "1")
                        {
                            colorSel = Color.White;
                        }
                        else if (e.Hsdraw.StringData[1] == "2")
                        {
                            colorSel = Color.Cyan;
                        }
                        else if (e.Hsdraw.StringData[1] == "3")
                        {
                            colorSel = Color.Gray;
                        }

                        var p = e.Hsdraw.MinMaxPt.Max;
                        e.G.DrawString(e.Hsdraw.StringData[0], this.Font, new Pen(colorSel).Brush, HSTransPointF(p));
                    }
                }
                else if (e.Hsdraw.Group == "PAREA")
                {
                    if (this.BMPLFH != null) e.G.DrawImage(this.BMPLFH, e.C);
                }
            }
            return ret;
        }

        /// <summary>
        /// 컨트롤의 모드를 초기화 합니다.
        /// </summary>
        public void ResetMode()
        {
            // Ends the mode only when one is active, so calling this when idle has no effect.
            if (this.MODE != Type.GraphicsUtilMode.None) ModeEnd(Type.GraphicsWorkFlag.PrevModeClear, Type.GraphicsUtilMode.None);
        }

        /// <summary>
        /// ComBoBox를 초기화하고 줌 퍼센트 컨트롤로 지정합니다.
        /// </summary>
        /// <param name="ToolZoomPer">컨트롤로 사용될 ToolStripComboBox입니다.</param>
        public void ZoomPercent(ToolStripComboBoxEx ToolZoomPer)
        {
            // A combo box already registered is ignored, so its handler is never attached twice.
            if (this.ZoomComboBox.Contains(ToolZoomPer)) return;

            ToolZoomPer.ComboBoxControl.DropDownStyle = ComboBoxStyle.DropDown;
            ToolZoomPer.ComboBoxControl.Items.Clear();
            float zoomrate = 0.05F;

            // Fills entries from 10 % upward in 5 % steps while the value stays below 50, roughly
            // a thousand items. The float step accumulates rounding, so each value passes through
            // ToInteger before display.
            for (float j = 0.1f; j < 50f; j += zoomrate)
            {
                ToolZoomPer.ComboBoxControl.Items.Add((j * 100).ToInteger().ToString("0") + " %");
            }

            ToolZoomPer.ComboBoxControl.SelectedIndexChanged += ToolZoomPer_ComboBoxControl_SelectedIndexChanged;

            // Setting the text to "100 %" leaves the control's zoom unchanged. The box is
            // registered afterwards.
            ToolZoomPer.ComboBoxControl.Text = "100 %";
            ZoomComboBox.Add(ToolZoomPer);
        }

        private void ToolZoomPer_ComboBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.BlockingZoomCombo) return;

            // Parses text such as "150 %" to 150 and zooms to 1.5. This handler is shared by both
            // kinds of registered combo box.
            string strper = ((ComboBox)sender).Text.RemoveRight("%").ToTrim();
            int per = strper.ToInteger();
            float zoomper = (float)(per / 100f);

            this.HSZoom(zoomper);
        }

        /// <summary>
        /// ComBoBox를 초기화하고 줌 퍼센트 컨트롤로 지정합니다.
        /// </summary>
        /// <param name="ToolZoomPer">컨트롤로 사용될 ComboBox입니다.</param>
        public void ZoomPercent(ComboBox ToolZoomPer)
        {
            // Same setup as the ToolStripComboBoxEx overload, for a plain ComboBox kept in a
            // separate list.
            if (this.ZoomComboBoxs.Contains(ToolZoomPer)) return;

            ToolZoomPer.DropDownStyle = ComboBoxStyle.DropDown;
            ToolZoomPer.Items.Clear();
            float zoomrate = 0.05F;

            for (float j = 0.1f; j < 50f; j += zoomrate)
            {
                ToolZoomPer.Items.Add((j * 100).ToInteger().ToString("0") + " %");
            }

            ToolZoomPer.SelectedIndexChanged += ToolZoomPer_ComboBoxControl_SelectedIndexChanged;

            ToolZoomPer.Text = "100 %";
            ZoomComboBoxs.Add(ToolZoomPer);
        }

        /// <summary>
        /// 길이재기 툴을 시작합니다.
        /// </summary>
        /// <param name="m_MeasCanEdit">True일 경우 길이 툴의 도형 편집이 허용됩니다.</param>
        /// <param name="m_MeasShowText">True일 경우 도형의 옆쪽 길이 표시툴이 실행됩니다.</param>
        /// <param name="m_MeasTextColor">그리기 색상을 지정합니다. Empty의 경우 Color.Red로 지정됩니다.</param>
        public void Util_MeasMode(bool m_MeasCanEdit, bool m_MeasShowText, Color m_MeasTextColor = new Color())
        {
            this.MeasCanEdit = m_MeasCanEdit;
            this.MeasShowText = m_MeasShowText;
            this.MeasTextColor = m_MeasTextColor;
            // An empty Color (the default) is replaced with red before the mode starts.
            if (this.MeasTextColor == new Color()) MeasTextColor = Color.Red;
            // Undo recording stays off for the whole measuring session, so the MEASLINE point
            // changes never enter the history.
            this.BlockingUndoRedo = true;
            this.ModeStart(Type.GraphicsUtilMode.MeasMode);
        }

        /// <summary>
        /// 진행중인 길이잼기 툴을 중단합니다.
        /// </summary>
        public void Util_MeasMode_Cancel()
        {
            ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
        }
        /// <summary>
        /// 진행중인 길이잼기 툴을 지웁니다.
        /// </summary>
        public void Util_MeasMode_Delete()
        {
            // Removes the MEASLINE item by key, whether or not measuring is still running.
            HSItemReMove("MEASLINE", true);
        }
        /// <summary>
        /// 클라이언트의 줌툴을 실행합니다.
        /// </summary>
        public void Util_ZoomMode()
        {
            this.ModeStart(Type.GraphicsUtilMode.ZoomMode);
        }
        /// <summary>
        /// 클라이언트의 줌을 취소합니다.
        /// </summary>
        public void Util_ZoomMode_Cancel()
        {
            ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
        }

        void Util_PartZoomEnd(Type.GraphicsWorkFlag EndMode)
        {
            ModeEnd(EndMode, Type.GraphicsUtilMode.None);
        }

        /// <summary>
        /// 클라이언트의 테이프라인(실측자)를 실행합니다.
        /// </summary>
        /// <param name="m_RullerTotalWidth">실측자의 길이를 설정합니다.</param>
        /// <param name="m_RullerTotalHeight">실측자의 높이를 설정합니다.</param>
        public void Util_TapeLine(int m_RullerTotalWidth = 200, int m_RullerTotalHeight = 40)
        {
            // The dimensions are stored before the mode starts. Undo recording is off while the
            // tape line is active.
            RullerTotalWidth = m_RullerTotalWidth;
            RullerTotalHeight = m_RullerTotalHeight;
            this.BlockingUndoRedo = true;
            this.ModeStart(Type.GraphicsUtilMode.TapeLine);
        }
        /// <summary>
        /// 클라이언트의 테이프라인을 취소합니다.
        /// </summary>
        public void Util_TapeLine_Cancel()
        {
            ModeEnd(Type.GraphicsWorkFlag.Cancel, Type.GraphicsUtilMode.None);
        }
    }
}
