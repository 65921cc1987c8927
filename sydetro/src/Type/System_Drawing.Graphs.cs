/*
 * Prepares and paints five kinds of chart items: time-base, time-axis XY, XY, spectrum and trend
 * graphs. Each kind has a calculation method and a drawing method. The calculation method resets
 * the item's data and ranges, then either requests real data through paint.FireItemSerachData or
 * builds random sample data, and settles the axis ranges and tick units on the item. The drawing
 * method reads those fields back and hands them, with ruler, fill and outline styles, to the
 * matching paint.Draw...Graph call, so it depends on values the calculation wrote. Ranges start at
 * inverted sentinels, and any bound still at its sentinel is replaced with a fixed default before
 * sample data is made.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Ink;
using System.Management;
using System.Drawing;

using sydetro.Type;
using System.Drawing.Drawing2D;


namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        #region "시각화 그래프"

        /// <summary>시각화 그래프 계산</summary>
        public static void BD_TimeBaseGraphCalCul(ItemPaintArgs paint, BD_TimeBaseGraph item)
        {
            //▶ 설정값 초기화

            item.Value = new List<object>();
            // Value and DataLineStyles are rebuilt on every calculation, so nothing from an
            // earlier run survives. For sample data each key adds one pen here, and at most one
            // series to Value.
            item.DataLineStyles = new List<GraphPenStyle>();

            //▶ 그래프 범위 초기화
            item.Ymin = Double.MaxValue; item.Ymax = Double.MinValue;
            // These are inverted sentinels: min starts at Double.MaxValue and max at
            // Double.MinValue, which is the most negative double. Any real value compared against
            // them replaces them. A bound that still holds its sentinel later means nothing set
            // it.
            item.Xmin = Double.MaxValue; item.Xmax = Double.MinValue;

            //▶ 실데이터는 서버에서 가져옴
            if (item.isSampleData == false)
            {
                // Real data is requested only when a paint context exists. With paint null, the
                // item keeps the empty containers and sentinel ranges set above. The search info
                // names this item as its own target.
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            //▶ X축 스케일 설정
            switch (item.Axis.XScale.ScaleType)
            {
                // Auto keeps Xmin/Xmax exactly as they stand after the data request. Unlike the Y
                // axis below, no padding is added to X here.
                case BD_AxisScaleTypes.Auto:
                    //===> 넘어오는 기존 데이터값 사용
                    break;

                // Manual replaces whatever the data request produced with the user's fixed X
                // limits.
                case BD_AxisScaleTypes.Manual:
                    item.Xmin = item.Axis.XScale.Min;
                    item.Xmax = item.Axis.XScale.Max;
                    break;
            }

            //X축 Max값의 크기(범위)에 따른 눈금 단위 설정
            float xsc;
            // The tick step is picked by which band Xmax falls in. Below 50 gives 10, 50 to below
            // 100 gives 15, 100 to below 1000 gives 30, and anything else gives 100. Example: Xmax
            // 300 lies in the 250–500 band, so the unit is 30. A negative Xmax fails every band
            // and gets 100. That includes the MinValue sentinel when Auto sample data has not set
            // X yet, even though the sample range later becomes 0..10.
            if ((0.0 <= item.Xmax) && (item.Xmax < 50.0))
            { xsc = 10; }       //10(ms)
            else if ((50.0 <= item.Xmax) && (item.Xmax < 100.0))
            { xsc = 15; }      //15(ms)
            else if ((100.0 <= item.Xmax) && (item.Xmax < 250.0))
            { xsc = 30; }
            else if ((250.0 <= item.Xmax) && (item.Xmax < 500.0))
            { xsc = 30; }      //30(ms)
            else if ((500.0 <= item.Xmax) && (item.Xmax < 750.0))
            { xsc = 30; }
            else if ((750.0 <= item.Xmax) && (item.Xmax < 1000.0))
            { xsc = 30; }
            else
            { xsc = 100; }                  //100(ms)

            // The X unit is switched on and overwritten on every calculation, so any X unit stored
            // on the axis beforehand does not reach the drawing.
            item.Axis.XScale.UsedUnit = true;
            item.Axis.XScale.Unit = xsc;

            //▶ Y축 스케일 설정
            switch (item.Axis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:

                    // Padding is skipped for sample data, so the fixed 0..10 defaults further down
                    // apply without change.
                    if (item.isSampleData == false)
                    {
                        // Each side is padded by 5% of the span. Example: Ymin 20 and Ymax 120
                        // give a span of 100 and an interval of about 5, so the range becomes
                        // about 15..125. The factor is the float 0.05f, which is slightly above
                        // 0.05.
                        double yInterval = Math.Abs(item.Ymax - item.Ymin) * 0.05f;
                        item.Ymin = item.Ymin - yInterval;
                        item.Ymax = item.Ymax + yInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    // Manual Y limits replace the data range directly, with no padding.
                    item.Ymin = item.Axis.YScale.Min;
                    item.Ymax = item.Axis.YScale.Max;
                    break;
            }

            //▶ 샘플Data
            if (item.isSampleData == true)
            {
                // A new Random is created on each call, so the sample curves change every time the
                // item is recalculated.
                Random rnd = new Random();

                // Bounds still at their sentinels fall back to 0..10. In Auto mode with sample
                // data they are always still at their sentinels. Manual bounds were set above and
                // are kept.
                if (item.Xmin == Double.MaxValue) item.Xmin = 0.0;
                if (item.Xmax == Double.MinValue) item.Xmax = 10.0;
                if (item.Ymin == Double.MaxValue) item.Ymin = 0.0;
                if (item.Ymax == Double.MinValue) item.Ymax = 10.0;

                // One sample series is made per key. With no keys, Value and DataLineStyles stay
                // empty.
                for (int i = 0; i < item.Keyinfos.Count; i++)
                {
                    BD_GraphKeys gkey = item.Keyinfos[i];

                    // Each key's LastKey is cleared before its sample series is built.
                    gkey.LastKey = "";

                    // The pen comes from the key's own line color, width and dash. It is added for
                    // every key before the Filter switch, whatever the filter is.
                    item.DataLineStyles.Add(new GraphPenStyle() { Color = gkey.LineColor, LineWidth = gkey.LineWidth, LineDash = gkey.LineDash });

                    // now counts steps, so each sample array holds now + 1 = 11 points.
                    var now = 10;

                    switch (item.Filter)
                    {
                        // Direct data is a plain double array whose X is implied by the array
                        // index. The index-to-X function passed in the drawing method turns that
                        // index into an axis value.
                        case BD_ChartsDataTypes.Direct:
                            {
                                double[] SampleDouble = new double[now + 1];

                                for (int j = 0; j < (now + 1); j++)
                                {
                                    // Random.Next excludes its upper bound, so a 0..10 range
                                    // yields values 0 to 9. Both bounds are truncated to int
                                    // first. If Ymin is greater than Ymax after truncation, Next
                                    // throws ArgumentOutOfRangeException.
                                    SampleDouble[j] = (double)rnd.Next((int)item.Ymin, (int)item.Ymax);
                                }

                                item.Value.Add(SampleDouble);
                            }
                            break;

                        // FFT sample data carries explicit points. X is the index 0..10 and Y is
                        // random in the same range as the Direct case.
                        case BD_ChartsDataTypes.FFT:
                            {
                                System.Windows.Point[] SamplePoint = new System.Windows.Point[now + 1];

                                for (int j = 0; j < (now + 1); j++)
                                {
                                    SamplePoint[j].X = j; SamplePoint[j].Y = (float)rnd.Next((int)item.Ymin, (int)item.Ymax);
                                }

                                item.Value.Add(SamplePoint);
                            }
                            break;
                    }
                }
            }
        }


        /// <summary>시각화 그래프 그리기</summary>
        public static void BD_TimeBaseGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_TimeBaseGraph item, BDEditorData Data)
        {
            //▶ 연결
            BD_TimeBaseGraph defValue = item;

            // A DrawArea with both width and height at zero means no area was given, so the item's
            // own GraphicLayer rectangle is used. An area with only one zero side is kept as
            // passed.
            if (DrawArea.Width == 0.0 && DrawArea.Height == 0.0)
            {
                DrawArea = new Rect(defValue.GraphicLayer.Rect_X, defValue.GraphicLayer.Rect_Y, defValue.GraphicLayer.Rect_Width, defValue.GraphicLayer.Rect_Height);
            }

            Rect BasicArea = DrawArea;

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // Only GDI drawing goes through paint.g. This setup is paired with
                // Var.RenderTempResetData after the draw call, and other drawing types skip both.
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            //▶ 그래프 여백설정
            double MarginLeft = (BasicArea.Width) * (defValue.Axis.YScale.UserRate / 100);
            // UserRate is a percentage of the area. The Y scale's rate sets the left margin and
            // the X scale's rate sets the bottom margin; top and right stay zero. Example: width
            // 400 with a Y UserRate of 10 gives a 40-unit left margin.
            double MarginBottom = (BasicArea.Height) * (defValue.Axis.XScale.UserRate / 100);

            //▶ 그래프 그리기
            paint.DrawTimeBaseGraph(BasicArea, new Thickness(MarginLeft, 0, 0, MarginBottom),
                //================>
                new MathMainData()
                {
                    //그래프
                    xMin = item.Xmin,
                    xMax = item.Xmax,
                    yMin = item.Ymin,
                    yMax = item.Ymax,
                    //눈금
                    XUsedUnit = defValue.Axis.XScale.UsedUnit,
                    XUnit = defValue.Axis.XScale.Unit,
                    YUsedUnit = defValue.Axis.YScale.UsedUnit,
                    YUnit = defValue.Axis.YScale.Unit,
                },
                /*이후 라인스타일*/ TransGraphXYRulerGDI(defValue.Axis.XLargeRuler), TransGraphXYRulerGDI(defValue.Axis.XSmallRuler), TransGraphXYRulerGDI(defValue.Axis.YLargeRuler), TransGraphXYRulerGDI(defValue.Axis.YSmallRuler),
                /*이후 펜, 배경색*/TransFillBrush(paint, BasicArea, defValue.GraphicLayer.FigureFill, defValue.GraphicLayer.Angle),
                /*이후 펜스타일*/ new GraphPenStyle(true, defValue.GraphicLayer.OutLine.LineColor, defValue.GraphicLayer.OutLine.LineThickness, defValue.GraphicLayer.OutLine.LineDashStyle),
                item,
                (index) =>
                {
                    // Maps a data index to an X value for plotting. Sample data and FFT data
                    // return the index unchanged, because their X is either the index itself or
                    // already stored in the points.
                    double ret = index;

                    if (item.isSampleData == false)
                    {
                        // For asynchronous data, 2.56 times MaxFreq is used as the sampling rate.
                        double m_Freq = item.MaxFreq * 2.56;

                        switch (item.Filter)
                        {
                            case BD_ChartsDataTypes.Direct:
                                switch (item.DataTypes)
                                {
                                    case BD_WaveFFTDataType.SyncData:
                                        // For synchronous data the index is multiplied by
                                        // XRange*1000 and divided by RPM and then by SampleRev.
                                        // Example: index 100, XRange 2, RPM 50 and SampleRev 4
                                        // give 100 × 2000 / 50 / 4 = 1000.
                                        ret = ret * (item.XRange * 1000) / item.RPM / item.SampleRev;
                                        break;

                                    case BD_WaveFFTDataType.ASyncData:
                                        // For asynchronous data the index is divided by the
                                        // sampling rate and scaled by 1000. Example: MaxFreq 1000
                                        // gives a rate of 2560, so index 256 maps to 256 / 2560 ×
                                        // 1000 = 100.
                                        ret = ret * (1.0 / m_Freq) * 1000.0;
                                        break;
                                }
                                break;

                            case BD_ChartsDataTypes.FFT:
                                break;
                        }
                    }

                    return ret;
                },
                null
                );

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // Undoes the GDI setup made before drawing. It runs after the draw call returns,
                // and only for GDI.
                Var.RenderTempResetData(paint.g);
            }


            // The item's bounding rectangle is reported through itemGeometry only in Normal view
            // and only when a callback is attached, so preview drawing registers no geometry.
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = BasicArea } });
                }
            }
        }

        #endregion



        #region "시간축 XY 그래프"

        /// <summary>시간축 XY그래프 계산</summary>
        public static void BD_TimebaseXYGraphCalCul(ItemPaintArgs paint, BD_TimebaseXYGraph item)
        {
            //▶ 설정값 초기화
            item.ValueX = new BD_DATA();
            // Here ValueX and ValueY are each a single BD_DATA holding one array for the whole
            // line. The XY graph below instead uses one BD_DATA per point.
            item.ValueY = new BD_DATA();

            //▶ 그래프 범위 초기화
            item.Ymin = Double.MaxValue; item.Ymax = Double.MinValue;
            // These are the same inverted sentinels as the time-base graph, but here both axes are
            // padded in Auto mode.
            item.Xmin = Double.MaxValue; item.Xmax = Double.MinValue;

            //▶ 실데이터는 서버에서 가져옴
            if (item.isSampleData == false)
            {
                // Real data is requested only outside sample mode and only when paint is not null.
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            //▶ X축 스케일 설정
            switch (item.Axis.XScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:

                    if (item.isSampleData == false)
                    {
                        // X is padded by 5% on each side, the same way as Y. Example: Xmin 0 and
                        // Xmax 200 give an interval of about 10 and a range of about -10..210.
                        double xInterval = Math.Abs(item.Xmax - item.Xmin) * 0.05f;
                        item.Xmin = item.Xmin - xInterval;
                        item.Xmax = item.Xmax + xInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    item.Xmin = item.Axis.XScale.Min;
                    item.Xmax = item.Axis.XScale.Max;
                    break;
            }

            //▶ Y축 스케일 설정
            switch (item.Axis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:

                    if (item.isSampleData == false)
                    {
                        double yInterval = Math.Abs(item.Ymax - item.Ymin) * 0.05f;
                        item.Ymin = item.Ymin - yInterval;
                        item.Ymax = item.Ymax + yInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    item.Ymin = item.Axis.YScale.Min;
                    item.Ymax = item.Axis.YScale.Max;
                    break;
            }

            //▶ 샘플Data
            if (item.isSampleData == true)
            {
                Random rnd = new Random();

                // Any bound nothing has set falls back to 0..10 before the sample arrays are built
                // from it.
                if (item.Xmin == Double.MaxValue) item.Xmin = 0.0;
                if (item.Xmax == Double.MinValue) item.Xmax = 10.0;
                if (item.Ymin == Double.MaxValue) item.Ymin = 0.0;
                if (item.Ymax == Double.MinValue) item.Ymax = 10.0;

                //▶ Sample X
                BD_DATA dataX = new BD_DATA();
                // dDoubleArray marks Value as a double array that holds the whole series.
                dataX.DataType = PointDataType.dDoubleArray;

                var now = 10;
                // The X span is cut into 10 equal steps. Example: the default 0..10 range gives a
                // step of 1.
                double interval = (item.Xmax - item.Xmin) / now;

                double[] SampleDoubleX = new double[now + 1];
                for (int j = 0; j < SampleDoubleX.Length; j++)
                {
                    // X samples start at 0, not at Xmin, and end at 10 × interval, which equals
                    // Xmax − Xmin. With the default range they are 0, 1, ..., 10.
                    SampleDoubleX[j] = interval * j;
                }

                dataX.Value = SampleDoubleX;
                item.ValueX = dataX;

                //▶ Sample Y
                BD_DATA dataY = new BD_DATA();
                dataY.DataType = PointDataType.dDoubleArray;

                double[] SampleDoubleY = new double[now + 1];
                for (int j = 0; j < SampleDoubleY.Length; j++)
                {
                    // Y values are random integers in [Ymin, Ymax) after truncation to int. The X
                    // and Y arrays both hold 11 entries and pair up by index.
                    SampleDoubleY[j] = rnd.Next((int)item.Ymin, (int)item.Ymax);
                }

                dataY.Value = SampleDoubleY;
                item.ValueY = dataY;
            }
        }

        /// <summary>시간축 XY그래프 그리기</summary>
        public static void BD_TimebaseXYGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_TimebaseXYGraph item, BDEditorData Data)
        {
            //▶ 연결
            BD_TimebaseXYGraph defValue = item;

            // A zero-size DrawArea falls back to the GraphicLayer rectangle, the same as in the
            // other drawing methods.
            if (DrawArea.Width == 0.0 && DrawArea.Height == 0.0)
            {
                DrawArea = new Rect(defValue.GraphicLayer.Rect_X, defValue.GraphicLayer.Rect_Y, defValue.GraphicLayer.Rect_Width, defValue.GraphicLayer.Rect_Height);
            }

            Rect BasicArea = DrawArea;

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // This GDI setup must stay paired with the reset call after DrawTimebaseXYGraph.
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            //▶ 그래프 여백설정
            double MarginLeft = (BasicArea.Width) * (defValue.Axis.YScale.UserRate / 100);
            // The left margin comes from the Y scale's UserRate and the bottom margin from the X
            // scale's UserRate, both as percentages of the area.
            double MarginBottom = (BasicArea.Height) * (defValue.Axis.XScale.UserRate / 100);

            //▶ 그래프 그리기
            paint.DrawTimebaseXYGraph(BasicArea, new Thickness(MarginLeft, 0, 0, MarginBottom),
                //================>
                new MathMainData()
                {
                    //그래프
                    xMin = item.Xmin,
                    xMax = item.Xmax,
                    yMin = item.Ymin,
                    yMax = item.Ymax,
                    //눈금
                    XUsedUnit = defValue.Axis.XScale.UsedUnit,
                    XUnit = defValue.Axis.XScale.Unit,
                    YUsedUnit = defValue.Axis.YScale.UsedUnit,
                    YUnit = defValue.Axis.YScale.Unit,
                },
                /*이후 라인스타일*/ TransGraphXYRulerGDI(defValue.Axis.XLargeRuler), TransGraphXYRulerGDI(defValue.Axis.XSmallRuler), TransGraphXYRulerGDI(defValue.Axis.YLargeRuler), TransGraphXYRulerGDI(defValue.Axis.YSmallRuler),
                /*이후 펜, 배경색*/TransFillBrush(paint, BasicArea, defValue.GraphicLayer.FigureFill, defValue.GraphicLayer.Angle),
                /*이후 펜스타일*/ new GraphPenStyle(true, defValue.GraphicLayer.OutLine.LineColor, defValue.GraphicLayer.OutLine.LineThickness, defValue.GraphicLayer.OutLine.LineDashStyle),
                item.ValueX, item.ValueY,
                /* Line스타일   */ new GraphPenStyle() { Color = defValue.LineColor, LineWidth = defValue.LineWidth, LineDash = defValue.LineDash },
                null, null
                );

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // Undoes the GDI setup once the graph has been drawn.
                Var.RenderTempResetData(paint.g);
            }


            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    // The whole drawing area is handed back as the item's geometry, and only in
                    // Normal view.
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = BasicArea } });
                }
            }
        }

        #endregion



        #region "XY 그래프"

        /// <summary>XY그래프 계산</summary>
        public static void BD_XYGraphCalCul(ItemPaintArgs paint, BD_XYGraph item)
        {
            //▶ 설정값 초기화            
            item.ValueX = new List<BD_DATA>();
            // Here ValueX and ValueY are lists with one BD_DATA per point, each holding a single
            // double.
            item.ValueY = new List<BD_DATA>();

            //▶ 그래프 범위 초기화
            item.Ymin = Double.MaxValue; item.Ymax = Double.MinValue;
            item.Xmin = Double.MaxValue; item.Xmax = Double.MinValue;

            //▶ 실데이터는 서버에서 가져옴
            if (item.isSampleData == false)
            {
                // Real data is fetched only when sample mode is off and a paint context exists.
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            //▶ X축 스케일 설정
            switch (item.Axis.XScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:

                    if (item.isSampleData == false)
                    {
                        // In Auto mode with real data, X is widened by 5% of its span on each
                        // side.
                        double xInterval = Math.Abs(item.Xmax - item.Xmin) * 0.05f;
                        item.Xmin = item.Xmin - xInterval;
                        item.Xmax = item.Xmax + xInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    item.Xmin = item.Axis.XScale.Min;
                    item.Xmax = item.Axis.XScale.Max;
                    break;
            }

            //▶ Y축 스케일 설정
            switch (item.Axis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:

                    if (item.isSampleData == false)
                    {
                        // The Y axis gets the same 5% padding in Auto mode when the data is real.
                        double yInterval = Math.Abs(item.Ymax - item.Ymin) * 0.05f;
                        item.Ymin = item.Ymin - yInterval;
                        item.Ymax = item.Ymax + yInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    item.Ymin = item.Axis.YScale.Min;
                    item.Ymax = item.Axis.YScale.Max;
                    break;
            }

            //▶ 샘플Data
            if (item.isSampleData == true)
            {
                Random rnd = new Random();

                // Bounds still at their sentinels become 0..10 so the sample step and the random
                // range are finite.
                if (item.Xmin == Double.MaxValue) item.Xmin = 0.0;
                if (item.Xmax == Double.MinValue) item.Xmax = 10.0;
                if (item.Ymin == Double.MaxValue) item.Ymin = 0.0;
                if (item.Ymax == Double.MinValue) item.Ymax = 10.0;

                var now = 10;
                // This is the step between the 11 X sample values.
                double interval = (item.Xmax - item.Xmin) / now;

                //▶ Sample X
                List<BD_DATA> SampleDoubleX = new List<BD_DATA>();
                for (int j = 0; j < (now + 1); j++)
                {
                    BD_DATA data = new BD_DATA();

                    // dDouble marks one scalar per BD_DATA, which matches the one-object-per-point
                    // layout of this graph.
                    data.DataType = PointDataType.dDouble;
                    // As in the time-axis XY sample, X starts at 0 and rises by interval, rather
                    // than starting at Xmin.
                    data.Value = interval * j;

                    SampleDoubleX.Add(data);
                }

                item.ValueX = SampleDoubleX;

                //▶ Sample Y
                List<BD_DATA> SampleDoubleY = new List<BD_DATA>();
                for (int j = 0; j < (now + 1); j++)
                {
                    BD_DATA data = new BD_DATA();

                    data.DataType = PointDataType.dDouble;
                    // Y gets a random integer stored as a double. The X and Y lists both have 11
                    // entries and pair up by position.
                    data.Value = (double)rnd.Next((int)item.Ymin, (int)item.Ymax);

                    SampleDoubleY.Add(data);
                }

                item.ValueY = SampleDoubleY;
            }
            
        }

        /// <summary>XY그래프 그리기</summary>
        public static void BD_XYGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_XYGraph item, BDEditorData Data)
        {
            //▶ 연결
            BD_XYGraph defValue = item;

            // If both sides of DrawArea are zero, the item's stored GraphicLayer rectangle is used
            // instead.
            if (DrawArea.Width == 0.0 && DrawArea.Height == 0.0)
            {
                DrawArea = new Rect(defValue.GraphicLayer.Rect_X, defValue.GraphicLayer.Rect_Y, defValue.GraphicLayer.Rect_Width, defValue.GraphicLayer.Rect_Height);
            }

            Rect BasicArea = DrawArea;

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            //▶ 그래프 여백설정
            double MarginLeft = (BasicArea.Width) * (defValue.Axis.YScale.UserRate / 100);
            // The margins are percentages of the area: the Y scale's rate gives the left margin
            // and the X scale's rate gives the bottom margin.
            double MarginBottom = (BasicArea.Height) * (defValue.Axis.XScale.UserRate / 100);

            //▶ 그래프 그리기
            paint.DrawXYGraph(BasicArea, new Thickness(MarginLeft, 0, 0, MarginBottom),
                //================>
                new MathMainData()
                {
                    //그래프
                    xMin = item.Xmin,
                    xMax = item.Xmax,
                    yMin = item.Ymin,
                    yMax = item.Ymax,
                    //눈금
                    XUsedUnit = defValue.Axis.XScale.UsedUnit,
                    XUnit = defValue.Axis.XScale.Unit,
                    YUsedUnit = defValue.Axis.YScale.UsedUnit,
                    YUnit = defValue.Axis.YScale.Unit,
                },
                /*이후 라인스타일*/ TransGraphXYRulerGDI(defValue.Axis.XLargeRuler), TransGraphXYRulerGDI(defValue.Axis.XSmallRuler), TransGraphXYRulerGDI(defValue.Axis.YLargeRuler), TransGraphXYRulerGDI(defValue.Axis.YSmallRuler),
                /*이후 펜, 배경색*/TransFillBrush(paint, BasicArea, defValue.GraphicLayer.FigureFill, defValue.GraphicLayer.Angle),
                /*이후 펜스타일*/ new GraphPenStyle(true, defValue.GraphicLayer.OutLine.LineColor, defValue.GraphicLayer.OutLine.LineThickness, defValue.GraphicLayer.OutLine.LineDashStyle),
                item.ValueX, item.ValueY,
                /* Line스타일   */ new GraphPenStyle() { Color = defValue.LineColor, LineWidth = defValue.LineWidth, LineDash = defValue.LineDash }   /* xyGraph는 라인이 한개라서,, ,*/,
                null, null
                );

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // Runs only for GDI, to match the setup made before the draw call.
                Var.RenderTempResetData(paint.g);
            }


            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    // Reports the drawing area as geometry when in Normal view with a callback
                    // attached.
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = BasicArea } });
                }
            }
        }
        #endregion



        #region "스펙트럼 그래프"


        /// <summary>스펙트럼 그래프 계산</summary>
        public static void BD_SpectrumGraphCalCul(ItemPaintArgs paint, BD_SpectrumGraph item)
        {
            //▶ 설정값 초기화

            item.Value = new List<object>();
            // Value and DataLineStyles are parallel lists, with one entry per key for sample data.
            item.DataLineStyles = new List<GraphPenStyle>();

            //▶ 그래프 범위 초기화
            item.Ymin = Double.MaxValue; item.Ymax = Double.MinValue;
            item.Xmin = Double.MaxValue; item.Xmax = Double.MinValue;

            //▶ 실데이터는 서버에서 가져옴
            if (item.isSampleData == false)
            {
                // The data request happens only for real data and only when paint is not null.
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            //▶ X축 스케일 설정
            switch (item.Axis.XScale.ScaleType)
            {
                // Auto keeps the X range as the data request left it.
                case BD_AxisScaleTypes.Auto:
                    //===> 넘어오는 기존 데이터값 사용
                    break;

                case BD_AxisScaleTypes.Manual:
                    item.Xmin = item.Axis.XScale.Min;
                    item.Xmax = item.Axis.XScale.Max;
                    break;
            }

            //▶ X축에 따른 눈금(단위)설정

            if (item.isSampleData == false)
            {
                // Tick settings depend on the data type only for real data. Sample data always
                // ends with the X unit turned off.
                switch (item.Calculinfo.DataTypes)
                {
                    case BD_WaveFFTDataType.SyncData:

                        {
                            // Synchronous data uses no fixed X tick unit.
                            item.Axis.XScale.UsedUnit = false;
                        }
                        break;
                    case BD_WaveFFTDataType.ASyncData:

                        {
                            // Asynchronous data always uses a fixed X unit, chosen by the boiler
                            // flag and the FFT axis type below.
                            item.Axis.XScale.UsedUnit = true;

                            //보일러스팩트럼 세팅
                            if (item.Calculinfo.isBoiler == true)
                            {
                                //ⓐ X축 Max값의 크기(범위)에 따른 눈금 단위 설정
                                double xsc;
                                // For a boiler spectrum the step is 500 when Xmax is 1000 or more,
                                // and 200 otherwise. Example: Xmax 1600 gives 500 and Xmax 800
                                // gives 200.
                                if (item.Xmax >= 1000.0) xsc = 500; else xsc = 200;

                                item.Axis.XScale.Unit = xsc;
                            }
                            else
                            {

                                switch (item.Calculinfo.FFType)
                                {
                                    case BD_FFTXType.HZ:
                                        {
                                            //ⓐ X축 Max값의 크기(범위)에 따른 눈금 단위 설정
                                            double xsc;
                                            // The Hz axis uses the same 1000 threshold and the
                                            // same 500/200 steps as the boiler case.
                                            if (item.Xmax >= 1000.0) xsc = 500; else xsc = 200;

                                            item.Axis.XScale.Unit = xsc;

                                            break;
                                        }

                                    case BD_FFTXType.Degree:
                                        {
                                            // The Degree axis is forced to 0..6 with a step of 1.
                                            // This overrides both the data range and any manual X
                                            // limits applied above.
                                            item.Xmin = 0.0;
                                            item.Xmax = 6.0;
                                            item.Axis.XScale.Unit = 1.0;

                                            break;
                                        }
                                }
                            }
                        }
                        break;
                }

            }
            else
            {
                // Sample data draws X without a fixed tick unit.
                item.Axis.XScale.UsedUnit = false;
            }

            //▶ Y축 스케일 설정
            switch (item.Axis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:

                    if (item.isSampleData == false)
                    {
                        // In Auto mode with real data, Y is padded by 5% of its span on each side.
                        double yInterval = Math.Abs(item.Ymax - item.Ymin) * 0.05f;
                        item.Ymin = item.Ymin - yInterval;
                        item.Ymax = item.Ymax + yInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    item.Ymin = item.Axis.YScale.Min;
                    item.Ymax = item.Axis.YScale.Max;
                    break;
            }

            //▶ 샘플Data
            if (item.isSampleData == true)
            {
                // A fresh unseeded Random is created, so the sample spectrum differs on each
                // recalculation.
                Random rnd = new Random();

                // Unset bounds fall back to 0..10 so the random range below is valid.
                if (item.Xmin == Double.MaxValue) item.Xmin = 0.0;
                if (item.Xmax == Double.MinValue) item.Xmax = 10.0;
                if (item.Ymin == Double.MaxValue) item.Ymin = 0.0;
                if (item.Ymax == Double.MinValue) item.Ymax = 10.0;

                for (int i = 0; i < item.Keyinfos.Count; i++)
                {
                    BD_GraphKeys gkey = item.Keyinfos[i];

                    // Each key's LastKey is cleared before its sample series is made.
                    gkey.LastKey = "";

                    // The pen for each key is added at the same index as that key's sample array
                    // in Value.
                    item.DataLineStyles.Add(new GraphPenStyle() { Color = gkey.LineColor, LineWidth = gkey.LineWidth, LineDash = gkey.LineDash });

                    var now = 10;

                    System.Windows.Point[] SamplePoint = new System.Windows.Point[now + 1];

                    for (int j = 0; j < (now + 1); j++)
                    {
                        // Sample spectrum points have X at the index 0..10 and a random Y. With
                        // the default range, Y runs from 0 to 9.
                        SamplePoint[j].X = j; SamplePoint[j].Y = (float)rnd.Next((int)item.Ymin, (int)item.Ymax);
                    }

                    item.Value.Add(SamplePoint);
                }
            }
        }


        /// <summary>스펙트럼 그래프 그리기</summary>
        public static void BD_SpectrumGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_SpectrumGraph item, BDEditorData Data)
        {
            //▶ 연결
            BD_SpectrumGraph defValue = item;

            // When DrawArea has zero width and height, the item's own rectangle from GraphicLayer
            // is used.
            if (DrawArea.Width == 0.0 && DrawArea.Height == 0.0)
            {
                DrawArea = new Rect(defValue.GraphicLayer.Rect_X, defValue.GraphicLayer.Rect_Y, defValue.GraphicLayer.Rect_Width, defValue.GraphicLayer.Rect_Height);
            }

            Rect BasicArea = DrawArea;

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            //▶ 그래프 여백설정
            double MarginLeft = (BasicArea.Width) * (defValue.Axis.YScale.UserRate / 100);
            // The left and bottom margins are taken as percentages of the area from the Y and X
            // scale UserRates.
            double MarginBottom = (BasicArea.Height) * (defValue.Axis.XScale.UserRate / 100);

            //▶ 그래프 그리기
            paint.DrawSpectrumGraph(BasicArea, new Thickness(MarginLeft, 0, 0, MarginBottom),
                //================>
                new MathMainData()
                {
                    //그래프
                    xMin = item.Xmin,
                    xMax = item.Xmax,
                    yMin = item.Ymin,
                    yMax = item.Ymax,
                    //눈금
                    XUsedUnit = defValue.Axis.XScale.UsedUnit,
                    XUnit = defValue.Axis.XScale.Unit,
                    YUsedUnit = defValue.Axis.YScale.UsedUnit,
                    YUnit = defValue.Axis.YScale.Unit,
                },
                /*이후 라인스타일*/ TransGraphXYRulerGDI(defValue.Axis.XLargeRuler), TransGraphXYRulerGDI(defValue.Axis.XSmallRuler), TransGraphXYRulerGDI(defValue.Axis.YLargeRuler), TransGraphXYRulerGDI(defValue.Axis.YSmallRuler),
                /*이후 펜, 배경색*/TransFillBrush(paint, BasicArea, defValue.GraphicLayer.FigureFill, defValue.GraphicLayer.Angle),
                /*이후 펜스타일*/ new GraphPenStyle(true, defValue.GraphicLayer.OutLine.LineColor, defValue.GraphicLayer.OutLine.LineThickness, defValue.GraphicLayer.OutLine.LineDashStyle),
                item,
                null,
                null
                );

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // Resets the GDI state set up before DrawSpectrumGraph.
                Var.RenderTempResetData(paint.g);
            }


            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    // The drawing area is registered as the item's geometry only in Normal view.
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = BasicArea } });
                }
            }
        }
        #endregion



        #region "추이 그래프"

        /// <summary>추이 그래프 계산</summary>
        public static void BD_TrendGraphCalCul(ItemPaintArgs paint, BD_TrendGraph item)
        {
            //▶ 설정값 초기화

            item.Left_Value = new List<List<BD_DATA>>();
            // The left and right Y axes each get a list of series, with one List<BD_DATA> per key,
            // plus a parallel list of pens.
            item.Right_Value = new List<List<BD_DATA>>();
            item.Left_DataLineStyles = new List<GraphPenStyle>();
            item.Right_DataLineStyles = new List<GraphPenStyle>();

            //▶ 그래프 범위 초기화
            item.LeftYmin = Double.MaxValue; item.LeftYmax = Double.MinValue;
            item.RightYmin = Double.MaxValue; item.RightYmax = Double.MinValue;
            // X is a time axis. DateTime.MaxValue and DateTime.MinValue act as inverted sentinels
            // in the same way as the doubles.
            item.Xmin = DateTime.MaxValue; item.Xmax = DateTime.MinValue;

            //▶ 실데이터는 서버에서 가져옴
            if (item.isSampleData == false)
            {
                // Real data is requested only outside sample mode and only when paint is not null.
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            //▶ Y축(Left) 스케일 설정
            switch (item.Yaxis.XScale.ScaleType)
            {
                // The left Y axis is configured by Yaxis.XScale and the right Y axis by
                // Yaxis.YScale. The time axis range is not rescaled here.
                case BD_AxisScaleTypes.Auto:

                    // Padding applies only when real data moved both left bounds off their
                    // sentinels, so an empty result keeps them for the defaults below. Example:
                    // 40..60 becomes about 39..61.
                    if (item.isSampleData == false && item.LeftYmin != Double.MaxValue && item.LeftYmax != Double.MinValue)
                    {
                        double yInterval = Math.Abs(item.LeftYmax - item.LeftYmin) * 0.05f;
                        item.LeftYmin = item.LeftYmin - yInterval;
                        item.LeftYmax = item.LeftYmax + yInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    // Manual mode takes the left Y limits from Yaxis.XScale as given.
                    item.LeftYmin = item.Yaxis.XScale.Min;
                    item.LeftYmax = item.Yaxis.XScale.Max;
                    break;
            }

            //▶ Y축(Right) 스케일 설정
            switch (item.Yaxis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:

                    // The right axis follows the same rule: it is padded only when both right
                    // bounds were set by real data.
                    if (item.isSampleData == false && item.RightYmin != Double.MaxValue && item.RightYmax != Double.MinValue)
                    {
                        double yInterval = Math.Abs(item.RightYmax - item.RightYmin) * 0.05f;
                        item.RightYmin = item.RightYmin - yInterval;
                        item.RightYmax = item.RightYmax + yInterval;
                    }
                    break;

                case BD_AxisScaleTypes.Manual:

                    // Manual mode takes the right Y limits from Yaxis.YScale as given.
                    item.RightYmin = item.Yaxis.YScale.Min;
                    item.RightYmax = item.Yaxis.YScale.Max;
                    break;
            }


            //▶ 샘플Data
            if (item.Xmin == DateTime.MaxValue) item.Xmin = DateTime.Now;
            // These defaults apply to real and sample data alike: time from now to one hour later,
            // left 0..10 and right 0..20. DateTime.Now is read separately for each X bound, so the
            // span can be a few ticks longer than one hour.
            if (item.Xmax == DateTime.MinValue) item.Xmax = DateTime.Now.AddHours(1);
            if (item.LeftYmin == Double.MaxValue) item.LeftYmin = 0.0;
            if (item.LeftYmax == Double.MinValue) item.LeftYmax = 10.0;
            if (item.RightYmin == Double.MaxValue) item.RightYmin = 0.0;
            if (item.RightYmax == Double.MinValue) item.RightYmax = 20.0;


            // Sample series are built only after the defaults, so their time span and value ranges
            // are never sentinels.
            if (item.isSampleData == true)
            {
                // One Random instance is shared by the left and right sample series within this
                // call.
                Random rnd = new Random();


                //▶ 샘플 데이터 만드는 함수
                System.Func<List<BD_GraphKeys>, List<List<BD_DATA>>, List<GraphPenStyle>, bool, bool> MakeSampleData = (items, data1, data2, isLeft) =>
                {
                    /*눈금 몇개*/
                    var samplecount = 10;
                    /*눈금 한개의 값*/
                    Int64 interval = (item.Xmax.Ticks - item.Xmin.Ticks) / samplecount;


                    // For each key, 11 points are made starting at Xmin with equal tick steps.
                    // Because the tick division is integer, the last point can fall just short of
                    // Xmax. Example: a one-hour span is 36,000,000,000 ticks, so each step is
                    // 3,600,000,000 ticks, or six minutes.
                    for (int i = 0; i < items.Count; i++)
                    {
                        BD_GraphKeys gkey = items[i];

                        //▶ 데이터 있는지 점검
                        KeySetting ks = FindKeySetting(gkey.KeyInfo);
                        // A key with no KeySetting is skipped completely, adding neither a series
                        // nor a pen. Series and pens therefore stay aligned, but there can be
                        // fewer of them than keys.
                        if (ks == null) continue;

                        //▶ 시작시간
                        DateTime startTime = item.Xmin;

                        List<BD_DATA> SampleValue = new List<BD_DATA>();


                        //▶ 샘플데이터 만들기
                        for (int j = 0; j < (samplecount + 1); j++)
                        {
                            BD_DATA data = new BD_DATA();

                            //▶ 데이터 타입 설정
                            data.DataType = ks.DataType;
                            //▶ 값넣기(왼쪽, 오른쪽으로 나눠서)
                            if (isLeft == true)
                            {
                                // Math.Min and Math.Max let either bound be the larger one. The
                                // upper bound is still exclusive, so a left range of 0..10 yields
                                // 0 to 9.
                                data.Value = rnd.Next((int)Math.Min(item.LeftYmin, item.LeftYmax), (int)Math.Max(item.LeftYmin, item.LeftYmax));
                            }
                            else
                            {
                                // Right-axis series draw from the right range, which is 0..20 by
                                // default and gives 0 to 19.
                                data.Value = rnd.Next((int)Math.Min(item.RightYmin, item.RightYmax), (int)Math.Max(item.RightYmin, item.RightYmax));
                            }
                            data.TimeData = new BDTimeInfo();
                            // Each point is stamped with its time, which the trend graph uses as
                            // its X position.
                            data.TimeData.TimeCreate = startTime;


                            SampleValue.Add(data);


                            //▶ 시작시간 추가
                            startTime = startTime.AddTicks(interval);
                        }


                        //▶ 대입
                        data1.Add(SampleValue);
                        // The pen is added together with the series, so index i in the values and
                        // index i in the pens belong to the same key.
                        data2.Add(new GraphPenStyle() { Color = gkey.LineColor, LineWidth = gkey.LineWidth, LineDash = gkey.LineDash });
                    }

                    // The function always returns true, and neither call below uses the result.
                    return true;
                };

                // Left keys fill the left lists and right keys fill the right lists. The flag
                // selects which Y range the values are drawn from.
                MakeSampleData(item.YLeftDatakeys, item.Left_Value, item.Left_DataLineStyles, true);
                MakeSampleData(item.YRightDatakeys, item.Right_Value, item.Right_DataLineStyles, false);
            }
        }


        /// <summary>추이 그래프 그리기</summary>
        public static void BD_TrendGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_TrendGraph item, BDEditorData Data)
        {
            //▶ 연결
            BD_TrendGraph defValue = item;


            // A DrawArea of zero width and zero height is replaced by the item's GraphicLayer
            // rectangle.
            if (DrawArea.Width == 0.0 && DrawArea.Height == 0.0)
            {
                DrawArea = new Rect(defValue.GraphicLayer.Rect_X, defValue.GraphicLayer.Rect_Y, defValue.GraphicLayer.Rect_Width, defValue.GraphicLayer.Rect_Height);
            }

            Rect BasicArea = DrawArea;

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                // This GDI setup applies only to paint.g and is undone after DrawTrendGraph.
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            //▶ 그래프 여백설정
            double MarginLeft = (BasicArea.Width) * (defValue.Yaxis.XScale.UserRate / 100);
            // Trend margins take the left side from the left axis rate, the right side from the
            // right axis rate and the bottom from the time axis rate. Example: width 500 with
            // rates 8 and 6 gives 40 on the left and 30 on the right.
            double MarginRight = (BasicArea.Width) * (defValue.Yaxis.YScale.UserRate / 100);
            double MarginBottom = (BasicArea.Height) * (defValue.Xaxis.XScale.UserRate / 100);

            //▶ 그래프 그리기
            paint.DrawTrendGraph(BasicArea, new Thickness(MarginLeft, 0, MarginRight, MarginBottom),
                //================>
                new MathMainData(item.Xmin, item.Xmax, item.LeftYmin, item.LeftYmax)
                {
                    //그래프                    
                    xMin = item.Xmin.Ticks,
                    xMax = item.Xmax.Ticks,
                    y1Min = item.RightYmin,
                    y1Max = item.RightYmax,
                    //눈금
                    YUsedUnit = defValue.Yaxis.XScale.UsedUnit,
                    YUnit = defValue.Yaxis.XScale.Unit,
                    Y1UsedUnit = defValue.Yaxis.YScale.UsedUnit,
                    Y1Unit = defValue.Yaxis.YScale.Unit,
                },
                /*이후 라인스타일*/ TransGraphXYRulerGDI(defValue.Xaxis.XLargeRuler), TransGraphXYRulerGDI(defValue.Xaxis.XSmallRuler), TransGraphXYRulerGDI(defValue.Yaxis.XLargeRuler), TransGraphXYRulerGDI(defValue.Yaxis.XSmallRuler), TransGraphXYRulerGDI(defValue.Yaxis.YLargeRuler), TransGraphXYRulerGDI(defValue.Yaxis.YSmallRuler),
                /*이후 펜, 배경색*/TransFillBrush(paint, BasicArea, defValue.GraphicLayer.FigureFill, defValue.GraphicLayer.Angle),
                /*이후 펜스타일*/ new GraphPenStyle(true, defValue.GraphicLayer.OutLine.LineColor, defValue.GraphicLayer.OutLine.LineThickness, defValue.GraphicLayer.OutLine.LineDashStyle),
                item,
                null, null, null
                );

            //▶ GDI(임시)
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // Resets the GDI state set up before the trend drawing.
                Var.RenderTempResetData(paint.g);
            }


            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    // The drawing area is reported as the item's geometry, and only in Normal view
                    // with a callback attached.
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = BasicArea } });
                }
            }
        }

        #endregion

    }
}
