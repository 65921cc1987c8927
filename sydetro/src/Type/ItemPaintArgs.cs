/*
 * Maps graph data onto a screen area through a simple perspective camera that orbits the origin of
 * a virtual box. Set3DGraphLimit feeds CoreLoad, which fixes the box bounds, the data ranges and
 * the field of view and then assigns the camera. The CamPosition setter and the rotation and axis
 * methods run CameraCalCul, which rebuilds the unit screen axes, the cached camera products and
 * the size rates. Data values pass through ValueTransPoint into box coordinates,
 * Vector3TransPointF projects them onto the plane through the origin facing the camera, and
 * CorePointTrans applies zoom, pan and the area offset. PointFTransVector3 and PointTransValue run
 * the same chain backwards, and Set3DGraphLimit must run before any of these because they all read
 * the fields it fills.
 */
#pragma warning disable 1587
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace sydetro.Type { 
    public partial class ItemPaintArgs : System.EventArgs {
        /// <summary>
        /// Screen rectangle the projection is drawn in; its X and Y are added to every projected
        /// point and removed again when a screen point is mapped back.
        /// </summary>
        private Rect MainArea;
        /// <summary>
        /// Virtual box bounds, set in CoreLoad to minus and plus half of each axis length, so the
        /// box is centred on the origin the camera orbits.
        /// </summary>
        private float VirtXmin = 0;
        private float VirtXMax = 0;
        private float VirtYmin = 0;
        private float VirtYMax = 0;
        private float VirtZmin = 0;
        private float VirtZMax = 0;
        /// <summary>
        /// Data range of each axis as passed to Set3DGraphLimit; the stored-range transforms map
        /// this range linearly onto the virtual bounds.
        /// </summary>
        private float ValXmin = 0;
        private float ValYmin = 0;
        private float ValZmin = 0;
        private float ValXMax = 0;
        private float ValYMax = 0;
        private float ValZMax = 0;

        /// <summary>
        /// Largest and smallest absolute axis length, used only to place the automatic camera.
        /// </summary>
        private float LenMax = 0;
        private float LenMin = 0;
        /// <summary>
        /// Signed axis lengths; with DeltaV* and T_* they form the linear map virtual = (DeltaX *
        /// value + T_X) / DeltaVX.
        /// </summary>
        private float DeltaX = 0;
        private float DeltaY = 0;
        private float DeltaZ = 0;
        /// <summary>
        /// Offset term of that map, chosen so ValXmin lands on VirtXmin and ValXMax on VirtXMax.
        /// </summary>
        private float T_X = 0;
        private float T_Y = 0;
        private float T_Z = 0;
        /// <summary>
        /// Width of each data range; a zero width, from equal min and max, makes the forward map
        /// divide by zero.
        /// </summary>
        private float DeltaVX = 0;
        private float DeltaVY = 0;
        private float DeltaVZ = 0;

        /// <summary>
        /// Size of MainArea; their ratio turns the vertical view angle into the horizontal one.
        /// </summary>
        double AHeight = 0;
        double AWidth = 0;
        const float HalfRate = 0.5f;
        /// <summary>
        /// Vertical view angle in degrees; CoreLoad resets it to 18 on every call.
        /// </summary>
        public float ViewAngle;

        /// <summary>
        /// The vertical and horizontal view angles in radians.
        /// </summary>
        private double ViewAngleH = 0;
        private double ViewAngleW = 0;
        /// <summary>
        /// Distance from the camera to the origin; CameraViewShowDirect keeps it when it moves the
        /// camera onto an axis.
        /// </summary>
        private double CamDistance = 0;
        /// <summary>
        /// Half the area size in pixels, and half the width and height of the visible region on the
        /// plane through the origin, so a display-plane offset of WidthRate reaches the area edge
        /// at zoom 1.
        /// </summary>
        private double HalfWidth;
        private double WidthRate;
        private double HalfHeight;
        private double HeightRate;
        /// <summary>
        /// Squares and pairwise products of the camera coordinates, cached by CameraCalCul so
        /// Vector3TransPointF does not recompute them for each point.
        /// </summary>
        private double XPow;
        private double YPow;
        private double ZPow;
        private double CPXY;
        private double CPYZ;
        private double CPZX;
        /// <summary>
        /// Read only by InWhichPlane, where an axis whose plane is reversed has its camera
        /// coordinate negated; a null plane counts as not reversed.
        /// </summary>
        private AxisPlane XPlane;
        private AxisPlane YPlane;
        private AxisPlane ZPlane;

        public DrawingItemType ItemType;
        public String Key;
        public Rect SourceRect;
        public BDEditorViewTypes isPreviewDrawing;

        public Action<List<Geometry>> itemGeometry;
        public Rect LimitterRect;
        public System.Windows.Thickness GraphMargin;
        public System.Windows.Rect GraphArea = new System.Windows.Rect();
        public System.Windows.Rect GraphArea_Raw = new System.Windows.Rect();
        public System.Windows.Rect GraphLeftArea = new System.Windows.Rect();
        public System.Windows.Rect GraphRightArea = new System.Windows.Rect();
        public System.Windows.Rect GraphTopArea = new System.Windows.Rect();
        public System.Windows.Rect GraphBottomArea = new System.Windows.Rect();

        /// <summary>
        /// Raised at the end of every CameraCalCul with the adjusted camera position.
        /// </summary>
        public event CameraChangeEventHandler CameraChangeEvent;

        private System.Drawing.Point[][] segPoints;
        public System.Drawing.Drawing2D.GraphicsState tempstate;
        ///<summary>
        ///描画領域および3次元座標の値域範囲を設定
        ///</summary>
        ///<param name="Area">描画領域の四角形</param>
        ///<param name="XLen_"></param>
        ///<param name="YLen_"></param>
        ///<param name="ZLen_"></param>
        ///<param name="Xmin">描画したい3次元座標x値の最小値</param>
        ///<param name="Xmax">描画したい3次元座標x値の最大値</param>
        ///<param name="Ymin">描画したい3次元座標y値の最小値</param>
        ///<param name="Ymax">描画したい3次元座標y値の最大値</param>
        ///<param name="Zmin">描画したい3次元座標z値の最小値</param>
        ///<param name="Zmax">描画したい3次元座標z値の最大値</param>
        ///<remarks>3次元空間内の値域とカメラの配置を設定する。カメラの座標に関しては、Propertyに記す。</remarks>
        public void Set3DGraphLimit(Rect Area, float XLen_, float YLen_, float ZLen_, float Xmin, float Xmax, float Ymin, float Ymax, float Zmin, float Zmax, Graph3DVector _CamPosition)
        {
            // The caller's camera is used as given, apart from CameraCalCul moving it out of the
            // box if it lies inside.
            CoreLoad(Area, XLen_, YLen_, ZLen_, Xmin, Xmax, Ymin, Ymax, Zmin, Zmax, _CamPosition, false);
        }
        /// <summary>
        /// Overload that places the camera automatically; with AutoCamPosition false it uses a
        /// default-constructed Graph3DVector as the camera instead.
        /// </summary>
        public void Set3DGraphLimit(Rect Area, float XLen_, float YLen_, float ZLen_, float Xmin, float Xmax, float Ymin, float Ymax, float Zmin, float Zmax, bool AutoCamPosition = true) {
            CoreLoad(Area, XLen_, YLen_, ZLen_, Xmin, Xmax, Ymin, Ymax, Zmin, Zmax, new(), AutoCamPosition);
        }

        /// <summary>
        /// Stores the area and ranges, derives the view angles and the value map, then assigns the
        /// camera. The camera comes last because the CamPosition setter runs CameraCalCul, which
        /// reads the box bounds and the area size set above.
        /// </summary>
        private void CoreLoad(Rect m_MainArea, float XLen_, float YLen_, float ZLen_, float Xmin, float Xmax, float Ymin, float Ymax, float Zmin, float Zmax, Graph3DVector _CamPosition, bool AutoCamPosition) {
            MainArea = m_MainArea;
            AWidth = (m_MainArea.Width);
            AHeight = (m_MainArea.Height);

            // A negative length puts the min above the max, which reverses that virtual axis.
            VirtXmin = -(XLen_) / 2F;
            VirtYmin = -(YLen_) / 2F;
            VirtZmin = -(ZLen_) / 2F;
            VirtXMax = XLen_ / 2F;
            VirtYMax = YLen_ / 2F;
            VirtZMax = ZLen_ / 2F;

            ValXmin = Xmin;
            ValXMax = Xmax;
            ValYmin = Ymin;
            ValYMax = Ymax;
            ValZmin = Zmin;
            ValZMax = Zmax;

            ViewAngle = 18;
            ViewAngleH = ViewAngle * Math.PI / 180f;
            // Horizontal angle from the vertical one and the aspect ratio: for a 400 by 200 area,
            // tan(9°) is about 0.158, doubled to about 0.317, and 2 * atan of that gives about
            // 35.2°.
            ViewAngleW = 2 * Math.Atan((AWidth) * Math.Tan(HalfRate * ViewAngleH) / (AHeight));

            DeltaX = XLen_;
            DeltaY = YLen_;
            DeltaZ = ZLen_;

            // Example: Xmin 0, Xmax 100 and length 10 give bounds -5 and 5 and T_X = 100 * -5 - 0
            // * 5 = -500, so value 0 maps to (0 - 500) / 100 = -5, 50 to 0 and 100 to 5.
            T_X = ValXMax * VirtXmin - ValXmin * VirtXMax;
            T_Y = ValYMax * VirtYmin - ValYmin * VirtYMax;
            T_Z = ValZMax * VirtZmin - ValZmin * VirtZMax;

            DeltaVX = ValXMax - ValXmin;
            DeltaVY = ValYMax - ValYmin;
            DeltaVZ = ValZMax - ValZmin;

            // Magnitudes are taken only after DeltaX and the T terms are set, so those keep the
            // sign of the lengths while LenMax and LenMin do not.
            XLen_ = Math.Abs(XLen_);
            YLen_ = Math.Abs(YLen_);
            ZLen_ = Math.Abs(ZLen_);

            LenMax = Math.Max(Math.Max(XLen_, YLen_), ZLen_);
            LenMin = Math.Min(Math.Min(XLen_, YLen_), ZLen_);
            if (AutoCamPosition) {
                // Puts the camera on the diagonal: lengths 10, 20 and 30 give n = (30 + 10) * 2 =
                // 80 and a camera at (80, 80, 80).
                var n = (LenMax + LenMin) * 2F;
                this.CamPosition = InitCamera = new(n, n, n);
            }
            else
            {
                CamPosition = InitCamera = _CamPosition;
            }
            // Needed because the setter skips CameraCalCul when the new camera equals the old one,
            // and the rates must still follow the new area size.
            RefreshCameraSizeRate();
        }
        public Graph3DVector CamPosition {
            get
            {
                return _CamPosition;
            }
            set
            {
                // Equal positions skip both the recalculation and the change event.
                if (_CamPosition != value)
                {
                    _CamPosition = value;
                    CameraCalCul();
                }
            }
        }
        /// <summary>
        /// Rebuilds all camera-derived state. The display basis is DispDirectionW = Up ×
        /// CamDirection and DispDirectionH = CamDirection × W, both unit length, so W runs right
        /// and H runs up on screen; the squares, products and size rates follow. The setter, the
        /// rotations and the axis changes all end here.
        /// </summary>
        private void CameraCalCul() {
            // A camera inside the box is moved out to 1.1 times the box bound on each axis,
            // keeping each coordinate's sign: with bounds ±5, an X of 2 becomes 5.5 and an X of -1
            // becomes -5.5.
            if (IsCamInGraph(_CamPosition)) {
                if (0F <= _CamPosition.X)
                    _CamPosition.X = VirtXMax * 1.1;
                else
                    _CamPosition.X = VirtXmin * 1.1;
                if (0F <= _CamPosition.Y)
                    _CamPosition.Y = VirtYMax * 1.1;
                else
                    _CamPosition.Y = VirtYmin * 1.1;
                if (0F <= _CamPosition.Z)
                    _CamPosition.Z = VirtZMax * 1.1;
                else
                    _CamPosition.Z = VirtZmin * 1.1;
            }
            CamDirection = _CamPosition;
            CamDirection.Normalize();
            // CamDistance must be set before RefreshCameraSizeRate below, since both rates scale
            // with it.
            CamDistance = _CamPosition.Abs();
            UpperDirection.Normalize();
            DispDirectionW = Graph3DVector.CrossProduct(UpperDirection, CamDirection);
            // A zero cross product means UpperDirection lies along the view direction; tilting it
            // by 0.0001 rad gives a usable right vector.
            if (DispDirectionW.X == 0 & DispDirectionW.Y == 0 & DispDirectionW.Z == 0) {
                //不正パラメータ時。ちょっとUpperDirectionに角度をつけて再計算
                UpperDirection.Pitch(0.0001);
                DispDirectionW = Graph3DVector.CrossProduct(UpperDirection, CamDirection);
            }
            DispDirectionW.Normalize();
            DispDirectionH = Graph3DVector.CrossProduct(CamDirection, DispDirectionW);
            DispDirectionH.Normalize();
            XPow = Math.Pow(CamPosition.X, 2);
            YPow = Math.Pow(CamPosition.Y, 2);
            ZPow = Math.Pow(CamPosition.Z, 2);
            CPXY = CamPosition.X * CamPosition.Y;
            CPYZ = CamPosition.Y * CamPosition.Z;
            CPZX = CamPosition.Z * CamPosition.X;
            RefreshCameraSizeRate();

            if (CameraChangeEvent != null)
                CameraChangeEvent(new(_CamPosition));
        }
        /// <summary>
        /// Compares absolute coordinates against the positive bounds, so the box is treated as
        /// symmetric about the origin.
        /// </summary>
        private bool IsCamInGraph(Graph3DVector Position) {
            return (Math.Abs(Position.X) <= VirtXMax & Math.Abs(Position.Y) <= VirtYMax & Math.Abs(Position.Z) <= VirtZMax);
        }
        /// <summary>
        /// WidthRate and HeightRate are half the width and height of the view frustum at the
        /// origin's distance: distance 100 and a vertical angle of 18° give HeightRate = 100 *
        /// tan(9°), about 15.8.
        /// </summary>
        private void RefreshCameraSizeRate() {
            HalfWidth = 0.5 * AWidth;
            WidthRate = CamDistance * Math.Tan(0.5 * ViewAngleW);
            HalfHeight = 0.5 * AHeight;
            HeightRate = CamDistance * Math.Tan(0.5 * ViewAngleH);
        }

        /// <summary>
        /// Restores the saved view. The pan is cleared before CameraZoom, so the pan rescaling
        /// inside CameraZoom acts on zero and the zoom is set without a leftover offset.
        /// </summary>
        public void ViewResetSet() {
            CamPosition = InitCamera;
            ObjectMoveReset();
            AxisDir(Graph3DAxies.Y);
            CameraZoom(InitZoom);
        }
        /// <summary>
        /// Saves the current camera and zoom as the state ViewResetSet returns to.
        /// </summary>
        public void CurrentViewSet() {
            InitCamera = (CamPosition);
            InitZoom = ZOOM;
        }
        
        public System.Drawing.PointF MovePoint {
            get
            {
                return _MovePoint;
            }
            set
            {
                if (!_MovePoint.Equals(value))
                {
                    _MovePoint = value;
                }
            }
        }
        public float ZoomRate {
            get
            {
                return _ZoomRate;
            }
        }

        public float ZOOM {
            get
            {
                return _ZOOM;
            }
        }
        //'Graph3D Calculations
        //'1.Graph3DVector3Trans
        //'3D Vector3 to 2D Vector3
        //'Display area is center at Camera Position
        public System.Drawing.PointF Vector3TransPointF(Graph3DVector Point) {
            // Central projection from camera C onto the plane C·X = 0: the line from C through P
            // meets it at (|C|² P - (C·P) C) / (|C|² - C·P), which each n / DispZ computes.
            // Example: camera (10, 0, 0) and point (5, 5, 0) give DispZ = 50 - 100 = -50 and Y =
            // -500 / -50 = 10, so the point nearer the camera appears twice as far from the
            // centre.
            var DispPos = new Graph3DVector(0, 0, 0);
            double DispZ = CamPosition.X * Point.X + CamPosition.Y * Point.Y + CamPosition.Z * Point.Z - XPow - YPow - ZPow;
            // A zero DispZ means P lies in the plane through the camera parallel to the display
            // plane; DispPos then stays at the origin and the point is drawn at the area centre
            // plus the pan.
            if (!DispZ.Equals(0.0)) {
                if (CamPosition.X != Point.X)
                {
                    var n = CPXY * Point.Y + CPZX * Point.Z - Point.X * YPow - Point.X * ZPow;
                    DispPos.X = n / DispZ;
                }
                if (CamPosition.Y != Point.Y)
                {
                    var n = CPXY * Point.X + CPYZ * Point.Z - Point.Y * XPow - Point.Y * ZPow;
                    DispPos.Y = n / DispZ;
                }
                if (CamPosition.Z != Point.Z)
                {
                    var n = CPYZ * Point.Y + CPZX * Point.X - Point.Z * YPow - Point.Z * XPow;
                    DispPos.Z = n / DispZ;
                }
            }

            return CorePointTrans(DispPos);
        }
        public Point Vector3TransPoint(Graph3DVector Point) {

            var m = Vector3TransPointF(Point);
            return new(m.X, m.Y);
        }

        /// <summary>
        /// Maps a screen point back into the virtual space on the plane where axis Fixed equals
        /// value. The screen point becomes a point on the display plane, then the line from it
        /// toward the camera is followed until the Fixed coordinate reaches value.
        /// </summary>
        public Graph3DVector PointFTransVector3(System.Drawing.PointF Point, Graph3DAxies Fixed, float value) {
            var Desk3DPos = new Graph3DVector();
            var DispPos = new Graph3DVector();
            // Inverse of CorePointTrans: the area origin, the pan offset and the screen centre are
            // removed, and screen Y is flipped because screen Y grows downward.
            double MouseX = Point.X - MainArea.X - MovePoint.X - HalfWidth;
            double MouseY = -1 * (Point.Y - MainArea.Y - MovePoint.Y - HalfHeight);
            // Undoes the scaling in CorePointTrans: a pixel offset of HalfWidth becomes WidthRate
            // on the display plane, and the division by _ZOOM below removes the zoom.
            double W = MouseX * WidthRate / HalfWidth;
            double H = MouseY * HeightRate / HalfHeight;
            DispPos = (W * DispDirectionW + H * DispDirectionH) / (double)_ZOOM;
            // Direction from the display point to the camera; the step (value - DispPos.X) / Zx
            // along it reaches the fixed plane, and a zero component on the fixed axis, which
            // means the line runs parallel to that plane, gives a non-finite result.
            double Zx = CamPosition.X - DispPos.X;
            double Zy = CamPosition.Y - DispPos.Y;
            double Zz = CamPosition.Z - DispPos.Z;
            switch (Fixed) {
                case Graph3DAxies.X:
                    Desk3DPos.X = value;
                    Desk3DPos.Y = (value - DispPos.X) * Zy / Zx + DispPos.Y;
                    Desk3DPos.Z = (value - DispPos.X) * Zz / Zx + DispPos.Z;
                    break;
                case Graph3DAxies.Y:
                    Desk3DPos.X = (value - DispPos.Y) * Zx / Zy + DispPos.X;
                    Desk3DPos.Y = value;
                    Desk3DPos.Z = (value - DispPos.Y) * Zz / Zy + DispPos.Z;
                    break;
                case Graph3DAxies.Z:
                    Desk3DPos.X = (value - DispPos.Z) * Zx / Zz + DispPos.X;
                    Desk3DPos.Y = (value - DispPos.Z) * Zy / Zz + DispPos.Y;
                    Desk3DPos.Z = value;
                    break;
            }

            return Desk3DPos;
        }
        public Graph3DVector PointFTransVector3(Point Point, Graph3DAxies Fixed, float value) {
            return PointFTransVector3(new System.Drawing.PointF((float)Point.X, (float)Point.Y), Fixed, value);
        }
        /// <summary>
        /// Data value to screen in one call: ValueTransPoint first, then the projection, with the
        /// flags negating the virtual coordinate after scaling.
        /// </summary>
        public System.Drawing.PointF ValueDataTransPointF(Graph3DVector Value, bool XReverse = false, bool YReverse = false, bool ZReverse = false) {
            return Vector3TransPointF(ValueTransPoint(Value, XReverse, YReverse, ZReverse));
        }
        public Point ValueDataTransPoint(Graph3DVector Value) {
            return Vector3TransPoint(ValueTransPoint(Value));
        }
        /// <summary>
        /// Linear map from the stored data range to the virtual bounds, using the terms CoreLoad
        /// derived.
        /// </summary>
        public Graph3DVector ValueTransPoint(Graph3DVector Value, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            var Point = new Graph3DVector();
            Point.X = (DeltaX * Value.X + T_X) / DeltaVX;
            Point.Y = (DeltaY * Value.Y + T_Y) / DeltaVY;
            Point.Z = (DeltaZ * Value.Z + T_Z) / DeltaVZ;
            // Negation comes after scaling, so it mirrors the axis about the centre of the box.
            if (InvertX) Point.X *= -1;
            if (InvertY) Point.Y *= -1;
            if (InvertZ) Point.Z *= -1;
            return Point;
        }
        /// <summary>
        /// Same map with a caller-supplied range in place of the stored one: with range 0..100 and
        /// bounds ±5, value 25 gives (10 * 25 + 100 * -5 - 0) / 100 = -2.5.
        /// </summary>
        public Graph3DVector ValueTransPoint(Graph3DVector Value, float XMin_, float XMax_, float YMin_, float YMax_, float ZMin_, float ZMax_, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            var Point = new Graph3DVector();
            Point.X = ((VirtXMax - VirtXmin) * Value.X + XMax_ * VirtXmin - XMin_ * VirtXMax) / (XMax_ - XMin_);
            Point.Y = ((VirtYMax - VirtYmin) * Value.Y + YMax_ * VirtYmin - YMin_ * VirtYMax) / (YMax_ - YMin_);
            Point.Z = ((VirtZMax - VirtZmin) * Value.Z + ZMax_ * VirtZmin - ZMin_ * VirtZMax) / (ZMax_ - ZMin_);
            if (InvertX) Point.X *= -1;
            if (InvertY) Point.Y *= -1;
            if (InvertZ) Point.Z *= -1;
            return Point;
        }
        //<summary>
        //仮想3次元空間内の座標を、設定された3次元座標の値域範囲のValue値に変換する。値域範囲と仮想3次元空間が反転している場合は、InvaertX等を反転にする。
        //</summary>
        public Graph3DVector PointTransValue(Graph3DVector Point, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            // Inverse of ValueTransPoint. The flags are undone first because the forward map
            // negates after scaling, then value = (DeltaVX * point - T_X) / DeltaX; with the
            // earlier example, point 0 gives (0 + 500) / 10 = 50.
            var Value = new Graph3DVector();
            if (InvertX) Point.X *= -1;
            if (InvertY) Point.Y *= -1;
            if (InvertZ) Point.Z *= -1;
            Value.X = (DeltaVX * Point.X - T_X) / DeltaX;
            Value.Y = (DeltaVY * Point.Y - T_Y) / DeltaY;
            Value.Z = (DeltaVZ * Point.Z - T_Z) / DeltaZ;
            return Value;
        }
        /// <summary>
        /// Inverse of the explicit-range ValueTransPoint: with range 0..100 and bounds ±5, point 5
        /// gives (100 * 5 + 0 + 500) / 10 = 100.
        /// </summary>
        public Graph3DVector PointTransValue(Graph3DVector ValueData, float XMin_, float XMax_, float YMin_, float YMax_, float ZMin_, float ZMax_, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            var Value = new Graph3DVector();
            if (InvertX) ValueData.X *= -1;
            if (InvertY) ValueData.Y *= -1;
            if (InvertZ) ValueData.Z *= -1;
            Value.X = ((XMax_ - XMin_) * ValueData.X + VirtXMax * XMin_ - VirtXmin * XMax_) / (VirtXMax - VirtXmin);
            Value.Y = ((YMax_ - YMin_) * ValueData.Y + VirtYMax * YMin_ - VirtYmin * YMax_) / (VirtYMax - VirtYmin);
            Value.Z = ((ZMax_ - ZMin_) * ValueData.Z + VirtZMax * ZMin_ - VirtZmin * ZMax_) / (VirtZMax - VirtZmin);
            return Value;
        }
        ///<remarks>仮想3次元空間内の座標を、設定された3次元座標の値域範囲のValue値に変換する。値域範囲と仮想3次元空間が反転している場合は、InvaertX等を反転にする。</remarks>
        public float PointTransValueF(float Point, Graph3DAxies A, float AMin, float AMax, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            // Single-axis inverse with an explicit range; it divides by the signed length, which
            // equals VirtXMax - VirtXmin for a positive length, and only the flag for axis A has
            // any effect.
            float Value = 0;
            switch (A) {
                case Graph3DAxies.X:
                    if (InvertX) Point *= -1;
                    Value = ((AMax - AMin) * Point + VirtXMax * AMin - VirtXmin * AMax) / DeltaX;
                    break;
                case Graph3DAxies.Y:
                    if (InvertY) Point *= -1;
                    Value = ((AMax - AMin) * Point + VirtYMax * AMin - VirtYmin * AMax) / DeltaY;
                    break;
                case Graph3DAxies.Z:
                    if (InvertZ) Point *= -1;
                    Value = ((AMax - AMin) * Point + VirtZMax * AMin - VirtZmin * AMax) / DeltaZ;
                    break;
            }
            return Value;
        }
        ///<remarks>仮想3次元空間内の座標を、画面に表示するValue値に変換する。インデクス番号を説定すること。
        ///</remarks>
        public float PointTransValueF(float Point, Graph3DAxies A, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            // Single-axis inverse with the stored range; an axis other than X, Y or Z returns 0.
            float Value = 0;
            switch (A) {
                case Graph3DAxies.X:
                    if (InvertX) Point *= -1;
                    Value = (DeltaVX * Point - T_X) / DeltaX;
                    break;
                case Graph3DAxies.Y:
                    if (InvertY) Point *= -1;
                    Value = (DeltaVY * Point - T_Y) / DeltaY;
                    break;
                case Graph3DAxies.Z:
                    if (InvertZ) Point *= -1;
                    Value = (DeltaVZ * Point - T_Z) / DeltaZ;
                    break;
            }
            return Value;
        }

        /// <summary>
        /// Picks one coordinate of the vector, narrows it to float and applies the stored-range
        /// inverse.
        /// </summary>
        public float PointTransValueF(Graph3DVector Point, Graph3DAxies A, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            if (InvertX) Point.X *= -1;
            if (InvertY) Point.Y *= -1;
            if (InvertZ) Point.Z *= -1;
            float Value = 0;
            switch (A) {
                case Graph3DAxies.X:
                    Value = (DeltaVX * ((float)Point.X) - T_X) / DeltaX;
                    break;
                case Graph3DAxies.Y:
                    Value = (DeltaVY * ((float)Point.Y) - T_Y) / DeltaY;
                    break;
                case Graph3DAxies.Z:
                    Value = (DeltaVZ * ((float)Point.Z) - T_Z) / DeltaZ;
                    break;
            }
            return Value;
        }
        ///<remarks>値域設定された値を、仮想空間内に変換した値をFloat型で返却する</remarks>
        public float ValueTransPointF(float Value, Graph3DAxies A, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            // Single-axis forward map with the stored range; as in ValueTransPoint, negation
            // follows scaling.
            float Point = 0;
            switch (A) {
                case Graph3DAxies.X:
                    Point = (DeltaX * Value + T_X) / DeltaVX;
                    if (InvertX) Point *= -1;
                    break;
                case Graph3DAxies.Y:
                    Point = (DeltaY * Value + T_Y) / DeltaVY;
                    if (InvertY) Point *= -1;
                    break;
                case Graph3DAxies.Z:
                    Point = (DeltaZ * Value + T_Z) / DeltaVZ;
                    if (InvertZ) Point *= -1;
                    break;
            }
            return Point;
        }
        ///<remarks>値域設定された値を、仮想空間内に変換した値をFloat型で返却する</remarks>
        public float ValueTransPointF(float Value, Graph3DAxies A, float Min_, float Max_, bool InvertX = false, bool InvertY = false, bool InvertZ = false) {
            // Single-axis forward map with a caller range; a Min_ equal to Max_ divides by zero.
            float Point = 0;
            switch (A) {
                case Graph3DAxies.X:
                    Point = ((VirtXMax - VirtXmin) * Value + Max_ * VirtXmin - Min_ * VirtXMax) / (Max_ - Min_);
                    if (InvertX) Point *= -1;
                    break;
                case Graph3DAxies.Y:
                    Point = ((VirtYMax - VirtYmin) * Value + Max_ * VirtYmin - Min_ * VirtYMax) / (Max_ - Min_);
                    if (InvertY) Point *= -1;
                    break;
                case Graph3DAxies.Z:
                    Point = ((VirtZMax - VirtZmin) * Value + Max_ * VirtZmin - Min_ * VirtZMax) / (Max_ - Min_);
                    if (InvertZ) Point *= -1;
                    break;
            }
            return Point;
        }
        /// <summary>
        /// Returns Pos offset from the box's low corner plus the smaller of Start and End on each
        /// axis: Start.X 2, End.X 7, VirtXmin -5 and Pos.X 1 give -5 + 2 + 1 = -2.
        /// </summary>
        public Graph3DVector ValueRealPoint(Graph3DVector Start, Graph3DVector End, Graph3DVector Pos) {
            var Point = new Graph3DVector();
            float MinX = (float)Math.Min(Start.X, End.X) + VirtXmin;
            float MinY = (float)Math.Min(Start.Y, End.Y) + VirtYmin;
            float MinZ = (float)Math.Min(Start.Z, End.Z) + VirtZmin;
            Point = new(MinX + Pos.X, MinY + Pos.Y, MinZ + Pos.Z);
            return Point;
        }
        //<summary>
        //カメラの注視点を中心にカメラの位置を回転する
        //</summary>
        //<param name="Type">回転軸となる軸方向(ピッチ・ヨウ・ロール)
        //</param>
        //<param name="Angle">回転角
        //</param>
        //<param name="Ctype">回転方向
        //</param>
        public void CameraRotate(Graph3DCameraRotateTypes Type, float Angle, Graph3DClockWise Ctype) {
            // Rotates the camera about the origin; CW uses a positive radian angle, CCW a negative
            // one, and any other Ctype leaves the angle at 0.
            double radAngle = 0;
            switch (Ctype) {
                case Graph3DClockWise.CW:
                    radAngle = AngleTransRadian(Angle);     //'CW:右回り
                    break;
                case Graph3DClockWise.CCW:
                    radAngle = -AngleTransRadian(Angle);     //'CCW:左回り
                    break;
            }

            // The up vector turns with the camera so the screen orientation follows the rotation;
            // CameraCalCul then rebuilds the basis and raises the change event.
            switch (Type) {
                case Graph3DCameraRotateTypes.Pitch:
                    _CamPosition.Pitch(radAngle);       //'縦回転
                    UpperDirection.Pitch(radAngle);     //'UpperDirectionも回す
                    break;
                case Graph3DCameraRotateTypes.Yaw:
                    _CamPosition.Yaw(radAngle);         //'横回転
                    UpperDirection.Yaw(radAngle);       //'UpperDirectionも回す
                    break;
                case Graph3DCameraRotateTypes.Roll:
                    _CamPosition.Roll(radAngle);        //'ロール回転
                    UpperDirection.Roll(radAngle);      //'UpperDirectionも回す
                    break;

            }
            CameraCalCul();
        }
        /// <summary>
        /// Sets camera and up vector directly, without the setter's equality check, and
        /// recalculates.
        /// </summary>
        public void CameraTestSample(Graph3DVector m_CamPosition, Graph3DVector m_UpperDirection) {
            _CamPosition = m_CamPosition;
            UpperDirection = m_UpperDirection;
            CameraCalCul();
        }
        /// <summary>
        /// A 90° clockwise turn about the chosen rotation type.
        /// </summary>
        public void CameraRotateReverse(Graph3DCameraRotateTypes Type) {
            CameraRotate(Type, 90F, Graph3DClockWise.CW);
        }
        /// <summary>
        /// Points up along the chosen axis and recalculates; if that axis lies along the view
        /// direction, CameraCalCul tilts it slightly.
        /// </summary>
        public void AxisDir(Graph3DAxies A) {
            switch (A) {
                case Graph3DAxies.X:
                    UpperDirection = new Graph3DVector(1, 0, 0);
                    break;
                case Graph3DAxies.Y:
                    UpperDirection = new Graph3DVector(0, 1, 0);
                    break;
                case Graph3DAxies.Z:
                    UpperDirection = new Graph3DVector(0, 0, 1);
                    break;
            }
            CameraCalCul();
        } 

        /// <summary>
        /// Moves the camera onto an axis at its current distance, with an up axis perpendicular to
        /// it. UpperDirection is set first so the setter's CameraCalCul uses it; when the camera
        /// already sits at that position, the setter skips CameraCalCul.
        /// </summary>
        public void CameraViewShowDirect(Graph3DShowView Type) {
            switch (Type) {
                case Graph3DShowView.YZPlane:
                    UpperDirection = new Graph3DVector(0, 0, 1);
                    CamPosition = new Graph3DVector(CamDistance, 0, 0);
                    break;
                case Graph3DShowView.ZYPlane:
                    UpperDirection = new Graph3DVector(0, 1, 0);
                    CamPosition = new Graph3DVector(-CamDistance, 0, 0);
                    break;
                case Graph3DShowView.ZXPlane:
                    UpperDirection = new Graph3DVector(1, 0, 0);
                    CamPosition = new Graph3DVector(0, CamDistance, 0);
                    break;

                case Graph3DShowView.XZPlane:
                    UpperDirection = new Graph3DVector(0, 0, 1);
                    CamPosition = new Graph3DVector(0, -CamDistance, 0);
                    break;
                case Graph3DShowView.XYPlane:
                    UpperDirection = new Graph3DVector(0, 1, 0);
                    CamPosition = new Graph3DVector(0, 0, CamDistance);
                    break;
                case Graph3DShowView.YXPlane:
                    UpperDirection = new Graph3DVector(1, 0, 0);
                    CamPosition = new Graph3DVector(0, 0, -CamDistance);
                    break;
            }
        }
        /// <summary>
        /// Adds a pixel offset to the pan.
        /// </summary>
        public void ObjectMove(System.Drawing.PointF Value) {
            var n = _MovePoint;
            _MovePoint.X = n.X + Value.X;
            _MovePoint.Y = n.Y + Value.Y;
        }
        /// <summary>
        /// Scales the pan; the zoom methods pass the same factor they apply to the zoom, since a
        /// point's screen offset from the centre grows with the zoom and the pan grows with it.
        /// </summary>
        public void ObjectMove(float Value) {
            _MovePoint.X *= (Value);
            _MovePoint.Y *= (Value);
        }
        public void ObjectMoveReset() {
            _MovePoint = new(0F, 0F);
        }
        /// <summary>
        /// Assigns the backing field only, so CameraCalCul does not run and the basis, cached
        /// products and event keep their previous state until the next recalculation.
        /// </summary>
        public void CameraMove(Graph3DVector Value) {
            _CamPosition = Value;
        }
        /// <summary>
        /// Goes through the setter, so the shifted camera is recalculated and announced.
        /// </summary>
        public void CameraMoveOffSet(Graph3DVector Value) {
            CamPosition += Value;
        }
        /// <summary>
        /// Divides the pan by the current zoom, undoing earlier zoom scaling, then sets the zoom to
        /// ZoomRate as an absolute value.
        /// </summary>
        public void CameraZoom(float ZoomRate) {
            ObjectMove(1 / _ZOOM);
            _ZOOM = ZoomRate;
        }
        /// <summary>
        /// Zoom and pan scale together: at zoom 2, a rate of 1.5 turns a pan of (10, 4) into (15,
        /// 6) and the zoom into 3.
        /// </summary>
        public void CameraZoomIn() {
            ObjectMove(_ZoomRate);
            _ZOOM *= _ZoomRate;
        }
        public void CameraZoomIn(float ZmRate) {
            ObjectMove(ZmRate);
            _ZOOM *= (ZmRate);
        }
        /// <summary>
        /// Reverse of CameraZoomIn: both pan and zoom are divided by the stored rate.
        /// </summary>
        public void CameraZoomOut() {
            ObjectMove(1 / _ZoomRate);
            _ZOOM /= _ZoomRate;
        }

        public void CameraZoomOut(float ZmRate) {
            ObjectMove(1 / ZmRate);
            _ZOOM /= ZmRate;
        }

        /// <summary>
        /// Zooms so a screen rectangle fills the area. Top uses the width ratio alone, so a
        /// 100-wide rectangle in a 400-wide area gives rate 4, and the centre's height comes from
        /// the half-width scaled by the area's aspect ratio.
        /// </summary>
        public void CameraPartZoom(System.Drawing.RectangleF Rect, CameraZoomTypes Type) {
            switch (Type) {
                case CameraZoomTypes.Top:
                    float ZmRate = (float)AWidth / Rect.Width;
                    System.Drawing.PointF Center = new(Rect.X + (Rect.Width / 2),
                                                       Rect.Y + (Rect.Width / 2) * (float)(AHeight / AWidth)); //'Topの場合はRect.Xではなくてx+Width/2をhalf値として使用する
                    PannelPointToCenter(Center, Graph3DCameraMoveTypes.ZOOM, ZmRate);
                    break;
                case CameraZoomTypes.Center:
                    // Center takes the smaller ratio so the whole rectangle fits: a 100 by 80
                    // rectangle in a 400 by 200 area gives min(4, 2.5) = 2.5.
                    var ZmRateC = Math.Min((float)AWidth / Rect.Width, (float)AHeight / Rect.Height);
                    var CenterC = new System.Drawing.PointF(Rect.X + (Rect.Width / 2),
                                                       Rect.Y + (Rect.Height / 2));

                    // PannelPointToCenter handles the ZOOM type by zooming in by the rate through
                    // CameraZoomIn.
                    PannelPointToCenter(CenterC, Graph3DCameraMoveTypes.ZOOM, ZmRateC);
                    break;
            }

        }
        /// <summary>
        /// Rolls the view about the viewing axis by turning UpperDirection: sin(a) * (CamDirection
        /// × Up) + cos(a) * Up is a rotation about CamDirection for an up vector perpendicular to
        /// it, and CameraCalCul then rebuilds the screen axes.
        /// </summary>
        public void CameraViewRotate(double Angle, Graph3DClockWise Ctype = Graph3DClockWise.CW) {
            double radAngle = 0;
            switch (Ctype) {
                case Graph3DClockWise.CW:
                    radAngle = AngleTransRadian(Angle); //'CW:右回り
                    break;
                case Graph3DClockWise.CCW:
                    radAngle = -AngleTransRadian(Angle); //'CCW:左回り
                    break;
            }
            UpperDirection = Math.Sin(radAngle) * Graph3DVector.CrossProduct(CamDirection, UpperDirection) + Math.Cos(radAngle) * UpperDirection;
            CameraCalCul();
        }
        public void PannelPointToCenter(System.Drawing.PointF DrawPoint, Graph3DCameraMoveTypes Type, float Value) {
            switch (Type) {
                case Graph3DCameraMoveTypes.ZOOM:
                    CameraZoomIn(Value);
                    break;

            }
        }
        /// <summary>
        /// Projects a data value to the screen and passes the result on to PannelPointToCenter with
        /// the same move type and rate.
        /// </summary>
        public void ValuePointToCenter(Graph3DVector DT, Graph3DCameraMoveTypes Type, float Value, bool InvX, bool InvY, bool InvZ) {
            switch (Type) {
                case Graph3DCameraMoveTypes.ZOOM:
                    PannelPointToCenter(ValueDataTransPointF(DT, InvX, InvY, InvZ),
                                        Type,
                                        Value);
                    break;
            }
        }
        /// <summary>
        /// Fits the projected box plus a margin into the area: the rectangle obtained for the eight
        /// projected corners is widened by the horizontal and vertical margins and moved left and
        /// up by the left and top margins, then zoomed with the Center rule.
        /// </summary>
        public void GraphAreaPartZoom(System.Windows.Forms.Padding Margin) {   //'特定値(文字列が隠れない、線が細くならなく)以上の値を現在のペラネルサイズから余白を取り、ズームをする
            var Points = iasm.MathEx.Point_RectPointofRange(EdgePoints());   //'外周線から頂点と中心点を取得
            double w = Points.Width + Margin.Horizontal;
            double h = Points.Height + Margin.Vertical;
            double px = Points.Left - Margin.Left;
            double py = Points.Top - Margin.Top;
            var Rect = new System.Drawing.RectangleF((float)px, (float)py, (float)w, (float)h);
            CameraPartZoom(Rect, CameraZoomTypes.Center); //'外周線の枠が、画面の中になるように視点を調整
            //'全体として、大きさを変えるもの。例えば、文字列の大きさは変わらない。軸の値が小さくなる・大きくなる時に対応しない。
            //'予防として、角度を変える・軸の数値を変える 以降は手動にする
        }

        /// <summary>
        /// Places a display-plane point on screen. Its components along the right and up axes are
        /// scaled so WidthRate maps to HalfWidth pixels, multiplied by the zoom, and offset from
        /// the area centre by the pan; Y is subtracted because screen Y grows downward. Example: a
        /// 400-wide area, zoom 1 and a right component equal to WidthRate give X = area.X + pan +
        /// 200 + 200, the right edge.
        /// </summary>
        private System.Drawing.PointF CorePointTrans(Graph3DVector VirtPosition) {
            System.Drawing.PointF Position = new();
            var XPos = HalfWidth * Graph3DVector.DotProduct(DispDirectionW, VirtPosition);
            var YPos = HalfHeight * Graph3DVector.DotProduct(DispDirectionH, VirtPosition);
            Position.X = (float)(MainArea.X) + MovePoint.X + (float)(HalfWidth + _ZOOM * (XPos / WidthRate));
            Position.Y = (float)(MainArea.Y) + MovePoint.Y + (float)(HalfHeight - _ZOOM * (YPos / HeightRate));
            return Position;
        }
        private double AngleTransRadian(double Angle) {
            return (Angle * Math.PI) / 180F; //'180度=π 1度 = π/180
        }
        /// <summary>
        /// Projects the eight box corners, numbered 0 to 3 around the low-Z face and 4 to 7 around
        /// the high-Z face, and groups them into six faces in cyclic order: low X, high X, low Y,
        /// high Y, low Z and high Z. The cyclic order keeps each face polygon from crossing itself.
        /// </summary>
        public System.Drawing.PointF[][] EdgePointsList() {
            var AP = new System.Drawing.PointF[8];
            AP[0] = Vector3TransPointF(new(VirtXmin, VirtYmin, VirtZmin));
            AP[1] = Vector3TransPointF(new(VirtXMax, VirtYmin, VirtZmin));
            AP[2] = Vector3TransPointF(new(VirtXMax, VirtYMax, VirtZmin));
            AP[3] = Vector3TransPointF(new(VirtXmin, VirtYMax, VirtZmin));
            AP[4] = Vector3TransPointF(new(VirtXmin, VirtYmin, VirtZMax));
            AP[5] = Vector3TransPointF(new(VirtXMax, VirtYmin, VirtZMax));
            AP[6] = Vector3TransPointF(new(VirtXMax, VirtYMax, VirtZMax));
            AP[7] = Vector3TransPointF(new(VirtXmin, VirtYMax, VirtZMax));
            var EdgePoints = new System.Drawing.PointF[][] { [AP[0], AP[3], AP[7], AP[4]],
                                                             [AP[1], AP[2], AP[6], AP[5]],
                                                             [AP[0], AP[1], AP[5], AP[4]],
                                                             [AP[3], AP[2], AP[6], AP[7]],
                                                             [AP[0], AP[1], AP[2], AP[3]],
                                                             [AP[4], AP[5], AP[6], AP[7]] };
            return EdgePoints;
        }
        /// <summary>
        /// Only the eight projected corners, in the same numbering.
        /// </summary>
        public System.Drawing.PointF[] EdgePoints() {
            var AP = new System.Drawing.PointF[8];
            AP[0] = Vector3TransPointF(new(VirtXmin, VirtYmin, VirtZmin));
            AP[1] = Vector3TransPointF(new(VirtXMax, VirtYmin, VirtZmin));
            AP[2] = Vector3TransPointF(new(VirtXMax, VirtYMax, VirtZmin));
            AP[3] = Vector3TransPointF(new(VirtXmin, VirtYMax, VirtZmin));
            AP[4] = Vector3TransPointF(new(VirtXmin, VirtYmin, VirtZMax));
            AP[5] = Vector3TransPointF(new(VirtXMax, VirtYmin, VirtZMax));
            AP[6] = Vector3TransPointF(new(VirtXMax, VirtYMax, VirtZMax));
            AP[7] = Vector3TransPointF(new(VirtXmin, VirtYMax, VirtZMax));
            return AP;
        }
        public System.Drawing.Region EdgePointsRegion() {
            // A parameterless GDI+ Region is infinite, so it is emptied before the faces are
            // united; the union covers the box's screen silhouette.
            System.Drawing.Region Region = new();
            Region.MakeEmpty();
            foreach (var EDGE in EdgePointsList()) {
                System.Drawing.Drawing2D.GraphicsPath Path = new();
                Path.AddPolygon(EDGE);
                Region.Union(Path); //Input 3次元空間である、３D枠のポリゴンを加算
            }
            return Region;
        }
        /// <summary>
        /// Decides which axis plane a screen point falls in. A single hit is returned directly;
        /// with two hits the camera coordinates decide, so X and Y hits with a camera at (3, 8, 1)
        /// return X because 3 is less than 8. No hit or three hits return Graph3DAxies.A.
        /// </summary>
        public Graph3DAxies InWhichPlane(System.Drawing.PointF MousePoint) {

            var CamPos = new Graph3DVector(CamPosition);
            //軸が反転していた時に面の判定に影響するため 反転していた場合は反転した値を判定にかける
            if (XPlane != null)
            {
                if (XPlane.isReverse) CamPos.X *= -1;
            }
            if (YPlane != null)
            {
                if (YPlane.isReverse) CamPos.Y *= -1;
            }
            if (ZPlane != null)
            {
                if (ZPlane.isReverse) CamPos.Z *= -1;
            }
            bool X = IsInPlane(MousePoint, Graph3DAxies.X);
            bool Y = IsInPlane(MousePoint, Graph3DAxies.Y);
            bool Z = IsInPlane(MousePoint, Graph3DAxies.Z);
            if (X & !Y & !Z)
            {
                return Graph3DAxies.X;
            }
            else if (!X & Y & !Z)
            {
                return Graph3DAxies.Y;
            }
            else if (!X & !Y & Z)
            {
                return Graph3DAxies.Z;
            }
            else if (X & Y & !Z)
            {
                if (CamPos.X < CamPos.Y) return Graph3DAxies.X;
                else return Graph3DAxies.Y;
            }
            else if (X & !Y & Z)
            {
                if (CamPos.X < CamPos.Z) return Graph3DAxies.X;
                else return Graph3DAxies.Z;
            }
            else if (!X & Y & Z)
            {
                if (CamPos.Z < CamPos.Y) return Graph3DAxies.Z;
                else return Graph3DAxies.Y;
            }
            else return Graph3DAxies.A;
        }
        /// <summary>
        /// Builds a polygon from the axis plane's screen points and tests the mouse point against
        /// it with Region.IsVisible.
        /// </summary>
        public bool IsInPlane(System.Drawing.PointF Mouse, Graph3DAxies Norm) {
            System.Drawing.Drawing2D.GraphicsPath Path = new();
            Path.AddPolygon(PlanePoints(Norm).ToArray());
            var R = new System.Drawing.Region(Path);
            return R.IsVisible(Mouse);
        }
    }
}
