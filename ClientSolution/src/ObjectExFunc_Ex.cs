/*
 * Wraps saved drawing objects (a recipe list editor, log table, system logging table, alarm
 * explorer, log alarm, multimedia frame and table list) as ShapeEx elements drawn on a WPF
 * DrawingContext. Each wrapper follows the same path: Load stores the drawing data and project,
 * builds AddressList, then calls RefreshItem, which copies key, group, angle and effects from
 * GraphicLayer and calls InvalidateVisual so WPF calls OnRender. OnRender passes ShapeExRenderSize
 * to OnRenderDrawing, which paints the first background entry, then the object's content, then the
 * base layer. The table wrappers keep isFirstSize and ColumnRate across renders by passing them by
 * ref. The preview methods skip Load: they set DrawData and PData themselves and pass a trailing
 * true to the table drawer.
 */
namespace ClientSolution {
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using GarphicDrawingPannelLibrary;
    using GraphicDrawingPannelLibrary;
    using LibrarySolution;

    /// <summary>
    /// Shape for a GraphicRecipeListEdit; its DrawData, PData, isFirstSize and ColumnRate are
    /// shared by Load, RefreshItem and both render paths.
    /// </summary>
    public class GraphicRecipeListEditEx : ShapeEx {
        /// <summary>
        /// Set by Load or by OnRenderDrawingPreview, and used by both the address lookup and every
        /// drawing call, so it must be set before the first render.
        /// </summary>
        ProjectData PData;
        public GraphicRecipeListEdit DrawData;

        /// <summary>
        /// Passed by ref to the table drawer together with ColumnRate, so a change made there
        /// carries into the next render; it starts true for a new instance.
        /// </summary>
        public bool isFirstSize = true;

        /// <summary>
        /// Order matters: DrawData and PData are assigned before GetObjectAddressList and
        /// RefreshItem run, because both read them.
        /// </summary>
        public void Load(GraphicRecipeListEdit _DrawData, ProjectData _PData) {
            // The chained assignment makes the base ObjectData and the typed DrawData refer to the
            // same object.
            ObjectData = DrawData = _DrawData;

            this.PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }

        /// <summary>
        /// Rebuilds AddressList from the current PData and DrawData before the base step runs, so
        /// the base works with the fresh list.
        /// </summary>
        public override void RefreshAddress() {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        /// <summary>
        /// When DrawData is null the copy is skipped, but base.RefreshItem still runs in both
        /// cases.
        /// </summary>
        public override void RefreshItem() {
            if (DrawData != null) {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                // Queues a new render so OnRender draws with the values just copied.
                this.InvalidateVisual();

                // Assigns a delegate with an empty body, so invoking the simulation refresh action
                // does nothing for this shape.
                SimulationRefreshAction = e => { };
            }
            base.RefreshItem();
        }

        /// <summary>
        /// Holds per-column values between renders; it starts empty, and the table drawer receives
        /// it by ref, so it may replace the list as well as change it.
        /// </summary>
        private List<double> ColumnRate = new List<double>() { };

        /// <summary>
        /// WPF render entry point; it always draws in local mode, with isOnlyDrawing false.
        /// </summary>
        protected override void OnRender(DrawingContext gr) {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            // With isOnlyDrawing false, only the size is kept and the origin is moved to 0,0,
            // because OnRender draws in the element's own coordinates. For example, a render size
            // at (30, 40) of 200 x 100 gives rr = (0, 0, 200, 100). With true, the caller's rect
            // is used as given.
            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            // Only the first Background entry is read, and the background step is skipped when
            // that entry is null.
            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            // Drawn after the background, so the table paints over it, and before
            // base.OnRenderDrawing, which draws last.
            DrawClass.DrawTable_RecipeListEdit(DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        //
        //  미리보기
        //
        public void OnRenderDrawingPreview(Canvas Parent, GraphicRecipeListEdit _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            // The effect goes to the Parent canvas here, while RefreshItem sets it on this shape's
            // own Effect.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            // Same call as OnRenderDrawing except for the trailing true.
            DrawClass.DrawTable_RecipeListEdit(DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate, true);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

    }
    

    /// <summary>
    /// Shape for a GraphicLogTable with the same flow as the recipe list shape, except that
    /// AddressList is rebuilt only in Load because there is no RefreshAddress override, and table
    /// drawing is wrapped in a try block.
    /// </summary>
    public class GraphicLogTableEx : ShapeEx {
        ProjectData PData;
        public GraphicLogTable DrawData;

        public bool isFirstSize = true;

        public void Load(GraphicLogTable _DrawData, ProjectData _PData) {
            ObjectData = DrawData = _DrawData;

            this.PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }
        public override void RefreshItem() {
            if (DrawData != null) {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                this.InvalidateVisual();

                SimulationRefreshAction = e => { };
            }
            base.RefreshItem();
        }

        /// <summary>
        /// Same role as in the other table shapes: column values kept between renders and passed by
        /// ref.
        /// </summary>
        private List<double> ColumnRate = new List<double>() { };

        protected override void OnRender(DrawingContext gr) {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();
            // Any exception from DrawTable_LogTable is discarded, so base.OnRenderDrawing still
            // runs. Whatever the drawer drew before throwing stays in the context.
            try {
                DrawClass.DrawTable_LogTable(DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate);
            } catch { }
            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        //
        //  미리보기
        //
        public void OnRenderDrawingPreview(Canvas Parent, GraphicLogTable _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            // The preview path discards drawer exceptions in the same way as the normal render.
            try {
                DrawClass.DrawTable_LogTable(DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate, true);
            } catch { }
            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

    }

    /// <summary>
    /// Shape for a GraphicSystemLoggingTable; its table drawer also receives this element's
    /// IsLoaded state.
    /// </summary>
    public class GraphicSystemLoggingTableEx : ShapeEx {

        ProjectData PData;
        public GraphicSystemLoggingTable DrawData;

        public bool isFirstSize = true;

        /// <summary>
        /// Same order as the other Load methods: data first, then AddressList, then RefreshItem.
        /// </summary>
        public void Load(GraphicSystemLoggingTable _DrawData, ProjectData _PData) {
            ObjectData = DrawData = _DrawData;

            this.PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }
        public override void RefreshAddress() {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        public override void RefreshItem() {
            if (DrawData != null) {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                this.InvalidateVisual();

                SimulationRefreshAction = e => { };
            }
            base.RefreshItem();
        }

        private List<double> ColumnRate = new List<double>() { };

        protected override void OnRender(DrawingContext gr) {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            // IsLoaded is read at render time and passed first. In the preview path it reflects
            // this shape's loaded state, which Load never sets up.
            DrawClass.DrawTable_SystemLoggingTable(this.IsLoaded, DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        //
        //  미리보기
        //
        public void OnRenderDrawingPreview(Canvas Parent, GraphicSystemLoggingTable _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            DrawClass.DrawTable_SystemLoggingTable(this.IsLoaded, DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate, true);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

    }

    /// <summary>
    /// Shape for a GraphicAlarmExplorer; it follows the common flow and also overrides
    /// isMouseOverCheck.
    /// </summary>
    public class GraphicAlarmExplorerEx : ShapeEx {
        ProjectData PData;
        public GraphicAlarmExplorer DrawData;

        /// <summary>
        /// Passed by ref with ColumnRate to DrawTable_AlarmExplorer on every render, including
        /// previews.
        /// </summary>
        public bool isFirstSize = true;


        public void Load(GraphicAlarmExplorer _DrawData, ProjectData _PData) {
            ObjectData = DrawData = _DrawData;

            this.PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }
        /// <summary>
        /// Rebuilds AddressList from the stored PData and DrawData before the base step.
        /// </summary>
        public override void RefreshAddress() {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        public override void RefreshItem() {
            if (DrawData != null) {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                this.InvalidateVisual();

                SimulationRefreshAction = e => { };
            }
            base.RefreshItem();
        }

        private List<double> ColumnRate = new List<double>() { };

        protected override void OnRender(DrawingContext gr) {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            // Background first, then the alarm table, then the base layer, so each layer paints
            // over the previous one.
            DrawClass.DrawTable_AlarmExplorer(DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        //
        //  미리보기
        //
        public void OnRenderDrawingPreview(Canvas Parent, GraphicAlarmExplorer _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            DrawClass.DrawTable_AlarmExplorer(DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate, true);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        public override bool isMouseOverCheck(Point pt) {
            bool isBlink = false;

            if(isBlink) {
                return isBlink;
            } else {
                return base.isMouseOverCheck(pt);
            }
        }
    }

    /// <summary>
    /// Shape for a GraphicLogAlarm; like the system logging table, it passes IsLoaded to its
    /// drawer.
    /// </summary>
    public class GraphicLogAlarmEx : ShapeEx {
        ProjectData PData;
        public GraphicLogAlarm DrawData;

        public bool isFirstSize = true;


        public void Load(GraphicLogAlarm _DrawData, ProjectData _PData) {
            ObjectData = DrawData = _DrawData;

            this.PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }
        public override void RefreshAddress() {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        /// <summary>
        /// Same copy as the other table shapes: key, group, angle, default refresh, blink flag and
        /// shadow effect, then a redraw.
        /// </summary>
        public override void RefreshItem() {
            if (DrawData != null) {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                this.InvalidateVisual();

                SimulationRefreshAction = e => { };
            }
            base.RefreshItem();
        }

        private List<double> ColumnRate = new List<double>() { };

        protected override void OnRender(DrawingContext gr) {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            // IsLoaded comes first, then the same arguments as the other table drawers.
            DrawClass.DrawTable_LogAlarm(this.IsLoaded, DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        //
        //  미리보기
        //
        public void OnRenderDrawingPreview(Canvas Parent, GraphicLogAlarm _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            DrawClass.DrawTable_LogAlarm(this.IsLoaded, DrawData, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate, true);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

    }

    /// <summary>
    /// Shape for a GraphicMultimedia; it draws a frame and an optional title line instead of a
    /// table, and has no isFirstSize or ColumnRate.
    /// </summary>
    public class GraphicMultimediaEx : ShapeEx {
        ProjectData PData;
        public GraphicMultimedia DrawData;

        public void Load(GraphicMultimedia _DrawData, ProjectData _PData) {
            ObjectData = DrawData = _DrawData;

            this.PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }
        public override void RefreshAddress() {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        /// <summary>
        /// Unlike the table shapes, this RefreshItem does not copy the blink flag or set a shadow
        /// effect.
        /// </summary>
        public override void RefreshItem() {
            if (DrawData != null) {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                SimulationRefreshAction = e => { };

                // IsFillIsNotSelected runs here only when the simulation mode is NONE, whereas the
                // table shapes call it on every render.
                if (isSimulation == SimulationModes.NONE)
                    IsFillIsNotSelected();
                this.InvalidateVisual();
            }
            base.RefreshItem();
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            // A 2-pixel yellow outline with a transparent fill. WPF centres the stroke on the
            // edge, so half of its width falls outside rr.
            Pen pen1 = new Pen(Brushes.Yellow, 2);
            gr.DrawRectangle(Brushes.Transparent, pen1, rr);

            // Both TitleBarInfo being non-null and UseTitleBar being true are needed before any
            // title text is built.
            if (DrawData.TitleBarInfo != null) {
                if (DrawData.TitleBarInfo.UseTitleBar) {
                    // For Movie, the parts are joined with no separators and come from fixed
                    // literals, not from DrawData. For example, with all three flags and ViewDesc
                    // on, and Desc "X", the text is "1.USB MEMORYSample.avi" followed by "X".
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    if (DrawData.MultimediaKind == MultimediaKinds.Movie) {
                        if (DrawData.TitleBarInfo.ViewFileNumber)
                            sb.Append("1.");
                        if (DrawData.TitleBarInfo.ViewMoiveFileLocation)
                            sb.Append("USB MEMORY");
                        if (DrawData.TitleBarInfo.ViewFileName) {
                            sb.Append("Sample.avi");
                        }
                    }
                    // The description is appended for every multimedia kind, not only for Movie.
                    if (DrawData.TitleBarInfo.ViewDesc)
                        sb.Append(DrawData.TitleBarInfo.Desc);

                    // The title text is drawn over the whole rr, using the title bar's own
                    // TextInfo.
                    DrawTextFunc.DrawTextTable(PData, sb.ToString(), gr, rr, DrawData.TitleBarInfo.TextInfo);
                }
            }
            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }
        /// <summary>
        /// WPF render entry point; it passes ShapeExRenderSize in local mode.
        /// </summary>
        protected override void OnRender(DrawingContext gr) {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
    }

    /// <summary>
    /// Shape for a GraphicTableList; it uses the general DrawTable with the list's Table,
    /// NumberDefault and CharDisplay.
    /// </summary>
    public class GraphicTableListEx : ShapeEx {
        ProjectData PData;
        public GraphicTableList DrawData;

        /// <summary>
        /// Shared with DrawTable by ref, like ColumnRate, so its value persists across renders of
        /// this instance.
        /// </summary>
        public bool isFirstSize = true;

        
        public void Load(GraphicTableList _DrawData, ProjectData _PData) {
            ObjectData = DrawData = _DrawData;

            this.PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }
        /// <summary>
        /// Rebuilds AddressList before the base refresh so the base sees the current addresses.
        /// </summary>
        public override void RefreshAddress() {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        public override void RefreshItem() {
            if (DrawData != null) {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                this.InvalidateVisual();

                SimulationRefreshAction = e => { };
            }
            base.RefreshItem();
        }

        private List<double> ColumnRate = new List<double>() { };

        protected override void OnRender(DrawingContext gr) {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;
            
            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            // The table parts are passed separately rather than as DrawData, followed by the same
            // project, rect, blink and simulation arguments as the other drawers.
            DrawClass.DrawTable(DrawData.Table, DrawData.NumberDefault, DrawData.CharDisplay, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        //
        //  미리보기
        //
        public void OnRenderDrawingPreview(Canvas Parent, GraphicTableList _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false) {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect rr = new Rect();
            if (!isOnlyDrawing)
                rr = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rr = ShapeExRenderSize;

            var b = DrawData.GraphicLayer.Background[0];
            if (b != null)
                SETBACK(b, gr, PData, rr, BlinkCnt);

            IsFillIsNotSelected();

            DrawClass.DrawTable(DrawData.Table, DrawData.NumberDefault, DrawData.CharDisplay, PData, rr, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate, true);

            base.OnRenderDrawing(gr, rr, isOnlyDrawing);
        }

        public override bool isMouseOverCheck(Point pt) {
            bool isBlink = false;

            if(isBlink) {
                return isBlink;
            } else {
                return base.isMouseOverCheck(pt);
            }
        }
    }
}
