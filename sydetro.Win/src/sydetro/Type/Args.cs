/*
 * Event-argument classes and matching delegate types for a graphics drawing control. They carry
 * undo/redo state, mode changes with a typed value, mouse coordinates, paint callbacks, zoom
 * changes, per-item drawing, item changes, clicks and selection changes. Several classes have a
 * public Cancel field that a handler can set for the raiser to read after the call. The
 * drawing-related classes keep the GraphicsControl passed in. HSGraphicsDrawings forwards its
 * coordinate helpers to it, and the item-drawing classes use it once at construction to work out
 * an item's screen rectangle.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Drawing;

namespace sydetro.Type
{
    /// <summary>
    /// Snapshot of undo/redo state: availability flags, entry counts and the two list strings
    /// exactly as the caller built them.
    /// </summary>
    public class HSUndoChanged : EventArgs
    {
        public bool CanUndo;
        public bool CanRedo;
        public int UndoCount;
        public int RedoCount;
        public string UndoList;
        public string RedoList;
        public HSUndoChanged(bool m_CanUndo, bool m_CanRedo, int m_UndoCount, int m_RedoCount, string m_UndoList, string m_RedoList)
        {
            CanUndo = m_CanUndo;
            CanRedo = m_CanRedo;
            UndoCount = m_UndoCount;
            RedoCount = m_RedoCount;
            UndoList = m_UndoList;
            RedoList = m_RedoList;
        }
    }
    public class HSModeNotify : EventArgs
    {
        public string StringValue;
        public bool BoolValue;
        public int IntValue;
        public double DoubleValue;
        public GraphicsUtilMode MODE;
        public GraphicsWorkFlag FLAG;
        public object ObjectValue;
        /// <summary>
        /// Defaults a handler may change: ShowMessage starts true and Cancel starts false, and both
        /// are plain fields the raiser can inspect after the event.
        /// </summary>
        public bool ShowMessage = true;
        public bool Cancel = false;
        /// <summary>
        /// Each overload sets MODE, FLAG and exactly one value field, leaving the others at their
        /// defaults (null, false, 0, 0.0). A handler must read the field that matches the overload
        /// used, e.g. passing int 5 sets IntValue to 5 while StringValue stays null. A null
        /// argument binds to the string overload, since string is more specific than object.
        /// </summary>
        public HSModeNotify(GraphicsUtilMode _MODE, GraphicsWorkFlag _FLAG, object _ObjectValue)
        {
            MODE = _MODE;
            FLAG = _FLAG;
            ObjectValue = _ObjectValue;
        }
        public HSModeNotify(GraphicsUtilMode _MODE, GraphicsWorkFlag _FLAG, string _StringValue)
        {
            MODE = _MODE;
            FLAG = _FLAG;
            StringValue = _StringValue;
        }
        public HSModeNotify(GraphicsUtilMode _MODE, GraphicsWorkFlag _FLAG, bool _BoolValue)
        {
            MODE = _MODE;
            FLAG = _FLAG;
            BoolValue = _BoolValue;
        }
        public HSModeNotify(GraphicsUtilMode _MODE, GraphicsWorkFlag _FLAG, int _IntValue)
        {
            MODE = _MODE;
            FLAG = _FLAG;
            IntValue = _IntValue;
        }
        public HSModeNotify(GraphicsUtilMode _MODE, GraphicsWorkFlag _FLAG, double _DoubleValue)
        {
            MODE = _MODE;
            FLAG = _FLAG;
            DoubleValue = _DoubleValue;
        }
    }
    public class HSMousePoint : EventArgs
    {
        public PointF PanelPoint = new PointF();
        public PointF CurrentPoint = new PointF();
        public PointF AllSize = new PointF();
        public PointF PtRealPoint = new PointF();
        public PointF MousePoint = new PointF();
        /// <summary>
        /// The parameter order (panel, current, mouse, all-size, real) differs from the field
        /// order, and the last parameter lands in PtRealPoint.
        /// </summary>
        public HSMousePoint(PointF _PanelPoint, PointF _CurrentPoint, PointF _MousePoint, PointF _AllSize, PointF _HSPitToscreenSizePoint)
        {
            PanelPoint = _PanelPoint;
            CurrentPoint = _CurrentPoint;
            MousePoint = _MousePoint;
            AllSize = _AllSize;
            PtRealPoint = _HSPitToscreenSizePoint;
        }
    }
    public class HSGraphicsDrawings : EventArgs
    {
        public RectangleF R;
        public Graphics G;
        /// <summary>
        /// Target of every forwarding method below; all of them need a non-null control passed to
        /// the constructor.
        /// </summary>
        private GraphicsControl parent = null;
        public bool Cancel = false;
        public HSGraphicsDrawings(GraphicsControl m_parent, RectangleF m_r, Graphics m_g)
        {
            parent = m_parent;
            R = m_r;
            G = m_g;
        }
        /// <summary>
        /// Each of these helpers delegates straight to the owning control, so results follow that
        /// control's current zoom and offset rather than anything stored in this object.
        /// </summary>
        public PointF HSTransPointF(PointF CurrentPoint)
        {
            return parent.HSTransPointF(CurrentPoint);
        }
        public PointF HSTransPointFReturn(PointF HS_TransPointF)
        {
            return parent.HSTransPointFReturn(HS_TransPointF);
        }
        public float HSDistance(PointF pt1, PointF pt2)
        {
            return parent.HSDistance(pt1, pt2);

        }
        /// <summary>
        /// Draws a polyline through all points with a pen of the given color, width and dash style
        /// (skipped when IsLine is false), then a filled circle of diameter PointWH at each point.
        /// PointWH / 2 is integer division, so PointWH 5 offsets by 2 and the circle spans X-2 to
        /// X+3.
        /// </summary>
        public void HS_PointToLine(System.Drawing.Color PointColor, System.Drawing.Color LineColor, float LineWidth, System.Drawing.Drawing2D.DashStyle Linestyle, System.Drawing.PointF[] Pointer, int PointWH, bool IsLine = true)
        {
            SolidBrush s = new SolidBrush(PointColor);
            Pen p = new Pen(LineColor, LineWidth);
            p.DashStyle = Linestyle;
            if (IsLine)
                G.DrawLines(p, Pointer);
            for (int i = 0; i < Pointer.Length; i++)
                G.FillEllipse(s, Pointer[i].X - PointWH / 2, Pointer[i].Y - PointWH / 2, PointWH, PointWH);
        }
        public PointF HSPercentPointF(PointF percentage, PointF Pointer)
        {
            return parent.HSPercentPointF(percentage, Pointer);
        }
        public RectangleF HSRectangleF(PointF Point, PointF percentage, int Width, int Height) 
        {
            return parent.HSRectangleF(Point, percentage, Width, Height);
        }
        public RectangleF HSTransRectangleF(PointF StartPoint, PointF EndPointF) //마우스좌표로 사각형 정의
        {
            return parent.HSTransRectangleF(StartPoint, EndPointF);
        }
        public PointF[] HSTransRectangleFReturn(RectangleF Ref)
        {
            return parent.HSTransRectangleFReturn(Ref);
        }
    }
    public class HSZoom : EventArgs
    {
        public float Zoom;
        public float BeforeZoom;
        public ZoomState ZoomState;
        public HSZoom(float _Zoom, float _BeforeZoom, ZoomState _State)
        {
            Zoom = _Zoom;
            ZoomState = _State;
            BeforeZoom = _BeforeZoom;
        }
    }
    public class HSItemDrawing : EventArgs
    {
        public RectangleF R;
        public RectangleF C;
        public Graphics G;
        public DrawingItem Hsdraw;
        private GraphicsControl parent = null;
        public bool Cancel = false;
        /// <summary>
        /// C is computed once here from the item's Start and End through the control's rectangle
        /// conversion, so later edits to Hsdraw do not update it. Both m_parent and _Hsdraw must be
        /// non-null.
        /// </summary>
        public HSItemDrawing(GraphicsControl m_parent, RectangleF m_r, Graphics m_g,DrawingItem _Hsdraw)
        {
            parent = m_parent;
            R = m_r;
            G = m_g;
            Hsdraw = _Hsdraw;
            C = parent.HSTransRectangleF(Hsdraw.Start, Hsdraw.End);
        }
       
    }
    /// <summary>
    /// Same data as HSItemDrawing, with C computed the same way at construction, but without a
    /// Cancel field, so a handler cannot ask the raiser to skip anything.
    /// </summary>
    public class HSAfterItemDrawing : EventArgs
    {
        public RectangleF R;
        public RectangleF C;
        public Graphics G;
        public DrawingItem Hsdraw;
        private GraphicsControl parent = null;
        public HSAfterItemDrawing(GraphicsControl m_parent, RectangleF m_r, Graphics m_g, DrawingItem _Hsdraw)
        {
            parent = m_parent;
            R = m_r;
            G = m_g;
            Hsdraw = _Hsdraw;
            C = parent.HSTransRectangleF(Hsdraw.Start, Hsdraw.End);
        }

    }
    public class HSItemInfoChanged : EventArgs
    {
        public DrawingItem HSItemDraw;
        public ItemChangeFlag Flag;
        public DrawItemInfoChangeType Type;
        public string GroupNo;
        public int EventTotal;
        public int EventNo;

        public bool Cancel = false;
        /// <summary>
        /// Leaves every field at its default so the raiser can fill fields one by one before
        /// raising.
        /// </summary>
        public HSItemInfoChanged()
        {

        }
        public HSItemInfoChanged(DrawingItem Hsdraw_, ItemChangeFlag _Flag, DrawItemInfoChangeType _Type)
        {
            HSItemDraw = Hsdraw_;
            Flag = _Flag;
            Type = _Type;
        }
        /// <summary>
        /// Adds a group key and two counts supplied by the caller to the basic change details;
        /// nothing here checks that EventNo lies within EventTotal.
        /// </summary>
        public HSItemInfoChanged(DrawingItem Hsdraw_, ItemChangeFlag _Flag, DrawItemInfoChangeType _Type, string m_GroupNo, int TotalEventCount, int CurrentEventNo)
        {
            HSItemDraw = Hsdraw_;
            Flag = _Flag;
            Type = _Type;
            GroupNo = m_GroupNo;
            EventTotal = TotalEventCount;
            EventNo = CurrentEventNo;
        }
    }
    public class HsItemClicked : EventArgs
    {
        public DrawItemInfoChangeType type;
        public DrawingItem Hsdraw;
        /// <summary>
        /// Defaults to false and is set only through the three-argument constructor.
        /// </summary>
        public bool isAnyItem = false;
        public bool Cancel = false;
        public HsItemClicked()
        {

        }
        public HsItemClicked(DrawingItem _Hsdraw, DrawItemInfoChangeType _type, bool m_isAnyItem)
        {
            Hsdraw = _Hsdraw;
            type = _type;
            isAnyItem = m_isAnyItem;

        }
    }
    public class HSItemSelectChanged : EventArgs
    {
        /// <summary>
        /// Holds the caller's array reference itself, so changes to that array after construction
        /// are visible to handlers.
        /// </summary>
        public DrawingItem[] Hsdraw;

        public HSItemSelectChanged(DrawingItem[] _Hsdraw)
        {
            Hsdraw = _Hsdraw;
        }
    }

    /// <summary>
    /// Each delegate pairs the sender with one of the argument classes above, for use as event
    /// types on the drawing control.
    /// </summary>
    public delegate void HSUndoChangedEventHandler(object sender, HSUndoChanged e);
    public delegate void HSModeNotifyEventHandler(object sender, HSModeNotify e);
    public delegate void HSMousePointEventHandler(object sender, HSMousePoint e);
    public delegate void HSItemSelectChangedEventHandler(object sender, HSItemSelectChanged e);
    public delegate void HSItemInfoChangedEventHandler(object sender, HSItemInfoChanged e);
    public delegate void GraphicsDrawingEventHandler(object sender, HSGraphicsDrawings e);
    public delegate void HsItemClickedEventHandler(object sender, HsItemClicked e);
    public delegate void HSItemDrawingEventHandler(object sender, HSItemDrawing e);
    public delegate void HSZoomtEventHandler(object sender, HSZoom e);
}
