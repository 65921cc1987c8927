/*
 * Projects a box-shaped 3D graph onto a 2D panel and draws its faces, grid lines, rulers, labels
 * and data plots with System.Drawing. Data values are first mapped linearly, per axis, into a
 * virtual box centred on the origin. Virtual points are then projected from the camera onto the
 * plane through the origin that is perpendicular to the camera direction, and scaled to pixels by
 * the view angles, zoom and pan offset. CameraCalCul rebuilds the camera caches (screen axes,
 * distance, squared coordinates, pixel rates) that every projection reads, so state changed
 * without it leaves them stale. DrawXYZPlanes stores three plane descriptions that the hit tests,
 * plane picking and grid builder read later. Logarithmic axes map log10 of a value onto decade
 * slots along the virtual axis, and map them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

using sydetro.Type;

namespace sydetro.Win.Tool.Graph
{
    /// <summary>
    /// One instance serves one graph panel. The constructors fix the panel size, the virtual axis
    /// lengths and the value ranges. The drawing methods take a Graphics and paint straight into it
    /// in the order the caller uses, so later calls cover earlier ones.
    /// </summary>
    public class Graph3DMathClass
    {
        #region "Initial Value 초기값"
        #region "VirtX,Y,Z"

        /// <summary>
        /// Half-extents of the virtual box. Each axis runs from -Len/2 to +Len/2, so the box is
        /// centred on the origin, which is the point the camera looks at. With XLen_ 200, VirtXmin
        /// is -100 and VirtXMax is 100.
        /// </summary>
        private float VirtXmin;
        private float VirtXMax;
        private float VirtYmin;
        private float VirtYMax;
        private float VirtZmin;
        private float VirtZMax;

        /// <summary>
        /// Data value range per axis. The value-to-virtual map sends ValXmin to VirtXmin and
        /// ValXMax to VirtXMax. The plot methods skip or clamp data that falls outside these
        /// ranges.
        /// </summary>
        private float ValXmin;
        private float ValYmin;
        private float ValZmin;
        private float ValXMax;
        private float ValYMax;
        private float ValZMax;

        /// <summary>
        /// Largest and smallest absolute axis lengths. With automatic camera placement, each camera
        /// coordinate is (LenMax + LenMin) * 2.
        /// </summary>
        private float LenMax;
        private float LenMin;


        #endregion
        #region "X and Y and Z 총길이 계산된 if then문"
        /// <summary>
        /// Full virtual axis length, equal to VirtXMax - VirtXmin. It is kept signed; only LenMax
        /// and LenMin use the absolute lengths.
        /// </summary>
        private float DeltaX;
        private float DeltaY;
        private float DeltaZ;

        /// <summary>
        /// Intercept of the linear map Point = (Delta * Value + T) / DeltaV. With XLen_ 200 and
        /// values 0 to 10, T_X = 10 * -100 - 0 * 100 = -1000. Value 5 then gives (1000 - 1000) / 10
        /// = 0, the box centre.
        /// </summary>
        private float T_X;
        private float T_Y;
        private float T_Z;

        /// <summary>
        /// Value span per axis, used as the divisor of the value-to-virtual map. A span of zero
        /// (min equal to max) makes that division yield infinity or NaN.
        /// </summary>
        private float DeltaVX;
        private float DeltaVY;
        private float DeltaVZ;
        #endregion

        #region "Client Value"
        /// <summary>
        /// Panel size in pixels. It sets the horizontal view angle, the half sizes that centre the
        /// projection, and the ratios used by zoom-to-rectangle.
        /// </summary>
        private double AHeight;
        private double AWidth;

        #endregion

        #region "그래프 카메라 초기 변수"
        /// <summary>
        /// Factor that halves the panel size and the view angles in RefreshCameraSizeRate.
        /// </summary>
        private const float HalfRate = 0.5f;
        /// <summary>
        /// Vertical field of view in degrees. CoreLoad and AxisValueChange reset it to 18 before
        /// deriving ViewAngleH from it, and no other method reads it. Writing this public field
        /// afterwards therefore does not change the projection.
        /// </summary>
        public float ViewAngle;
        /// <summary>
        /// ViewAngleH is the vertical view angle in radians. ViewAngleW is the horizontal one,
        /// widened by the panel aspect so that pixels stay square: 2 * atan(AWidth * tan(ViewAngleH
        /// / 2) / AHeight). With 18 degrees and an 800 by 400 panel, tan(9°) ≈ 0.158, doubled to
        /// 0.317, giving about 35.2 degrees.
        /// </summary>
        private double ViewAngleH;
        private double ViewAngleW;
        /// <summary>
        /// Camera position restored by ViewResetSet. The constructor sets it and CurrentViewSet
        /// replaces it.
        /// </summary>
        private Graph3DVector InitCamera = new Graph3DVector();
        /// <summary>
        /// Current camera position in virtual units. The camera looks at the origin, so this one
        /// vector fixes both the viewing direction and the distance.
        /// </summary>
        private Graph3DVector _CamPosition = new Graph3DVector(double.NaN, double.NaN, double.NaN);
        /// <summary>
        /// Pan offset in pixels. CorePointTrans adds it to each projected point and
        /// PointFTransVector3 subtracts it again. The zoom methods scale it so that zooming stays
        /// centred on the panel.
        /// </summary>
        private PointF _MovePoint = new PointF();
        /// <summary>
        /// Step factor for the argument-less CameraZoomIn and CameraZoomOut; 1.1 makes one step
        /// enlarge by 10 percent.
        /// </summary>
        private float _ZoomRate = 1.1f;
        /// <summary>
        /// Zoom restored by ViewResetSet and updated by CurrentViewSet.
        /// </summary>
        private float InitZoom = 1;
        /// <summary>
        /// Current zoom factor. It multiplies the projected offsets from the panel centre and the
        /// font sizes in DrawText. PointFTransVector3 divides by it to undo that.
        /// </summary>
        private float _ZOOM = 1;
        /// <summary>
        /// Unit vectors in the projection plane pointing to screen right (W) and screen up (H).
        /// CorePointTrans takes dot products with them to get the pixel offsets from the panel
        /// centre.
        /// </summary>
        private Graph3DVector DispDirectionH = new Graph3DVector(0, 0, 0);
        private Graph3DVector DispDirectionW = new Graph3DVector(0, 0, 0);
        /// <summary>
        /// Requested up direction. CameraCalCul normalizes it and builds the screen axes from it;
        /// the rotation methods, AxisDir and CameraViewShowDirect replace or turn it.
        /// </summary>
        private Graph3DVector UpperDirection = new Graph3DVector(0, 1, 0);
        /// <summary>
        /// Unit vector from the origin toward the camera, and the normal of the projection plane.
        /// </summary>
        private Graph3DVector CamDirection = new Graph3DVector(0, 0, 0);

        /// <summary>
        /// Uses the given camera position rather than computing one. If that position lies inside
        /// the box, it is still pushed out.
        /// </summary>
        public Graph3DMathClass(float m_AWidth, float m_AHeight, float XLen_, float YLen_, float ZLen_, float Xmin, float Xmax, float Ymin, float Ymax,
            float Zmin,float Zmax,Graph3DVector _CamPosition)
        {
            CoreLoad(m_AWidth, m_AHeight, XLen_, YLen_, ZLen_, Xmin, Xmax, Ymin, Ymax, Zmin, Zmax, _CamPosition, false);
        }
        /// <summary>
        /// Places the camera automatically unless AutoCamPosition is false. In that case the camera
        /// comes from a newly constructed Graph3DVector.
        /// </summary>
        public Graph3DMathClass(float m_AWidth, float m_AHeight, float XLen_, float YLen_, float ZLen_, float Xmin, float Xmax, float Ymin, float Ymax,
    float Zmin, float Zmax,bool AutoCamPosition = true)
        {
            CoreLoad(m_AWidth, m_AHeight, XLen_, YLen_, ZLen_, Xmin, Xmax, Ymin, Ymax, Zmin, Zmax, new Graph3DVector(), AutoCamPosition);
        }
        /// <summary>
        /// Sets every field the value maps and the projection need, then assigns the camera through
        /// CamPosition, whose setter runs CameraCalCul. The camera must come last because
        /// CameraCalCul reads the panel size, view angles and half-extents set above.
        /// </summary>
        private void CoreLoad(float m_AWidth, float m_AHeight, float XLen_, float YLen_, float ZLen_, float Xmin, float Xmax, float Ymin, float Ymax,
            float Zmin, float Zmax, Graph3DVector _CamPosition, bool AutoCamPosition)
        {
            AWidth = m_AWidth;
            AHeight = m_AHeight;

            // Each axis gets half its length on each side of the origin. A negative length swaps
            // the signs of the minimum and maximum.
            VirtXmin = -XLen_/2;
            VirtYmin = -YLen_/2;
            VirtZmin = -ZLen_/2; 
            VirtXMax = XLen_/2; 
            VirtYMax = YLen_/2; 
            VirtZMax = ZLen_/2;

            ValXmin = Xmin;
            ValXMax = Xmax;
            ValYmin = Ymin;
            ValYMax = Ymax;
            ValZmin = Zmin;
            ValZMax = Zmax;

            ViewAngle = 18f;
            ViewAngleH = ViewAngle*Math.PI/180;
            // The horizontal angle depends on the aspect ratio, so it is recomputed here and again
            // in AxisValueChange and SizeRefresh.
            ViewAngleW = 2*Math.Atan((AWidth*Math.Tan(0.5f*ViewAngleH))/AHeight);

            DeltaX = XLen_;
            DeltaY = YLen_;
            DeltaZ = ZLen_;

            // Precomputed intercepts shared by ValueTransPoint, PointTransValue and their
            // single-axis variants. The T_X field comment traces a worked value.
            T_X = ValXMax*VirtXmin - ValXmin*VirtXMax;
            T_Y = ValYMax*VirtYmin - ValYmin*VirtYMax;
            T_Z = ValZMax*VirtZmin - ValZmin*VirtZMax;

            DeltaVX = ValXMax - ValXmin;
            DeltaVY = ValYMax - ValYmin;
            DeltaVZ = ValZMax - ValZmin;

            // Absolute values are taken only for LenMax and LenMin; DeltaX, DeltaY and DeltaZ
            // already hold the signed lengths.
            XLen_ = Math.Abs(XLen_);
            YLen_ = Math.Abs(YLen_);
            ZLen_ = Math.Abs(ZLen_);

            LenMax = Math.Max(Math.Max(XLen_, YLen_), ZLen_);
            LenMin = Math.Min(Math.Min(XLen_, YLen_), ZLen_);
            // Automatic placement puts the camera on the diagonal with equal coordinates. Lengths
            // 200, 100 and 150 give (200 + 100) * 2 = 600, so the camera sits at (600, 600, 600).
            if (AutoCamPosition)
            {
                var Camdata = (LenMax + LenMin) * 2;
                // The chained assignment stores the same value as the reset target and runs
                // CameraCalCul through the setter.
                InitCamera = CamPosition =  new Graph3DVector(Camdata, Camdata, Camdata);
            }
            else
            {
                // An explicit position also passes through the setter, so a camera inside the box
                // is pushed outside it there.
                InitCamera = CamPosition = _CamPosition;
            }
        }
        /// <summary>
        /// Repeats CoreLoad's field setup for new sizes and ranges but leaves the camera untouched
        /// and does not call CameraCalCul. HalfWidth, WidthRate and the other projection caches
        /// keep their old values until the next camera change or SizeRefresh.
        /// </summary>
        public void AxisValueChange(float m_AWidth, float m_AHeight, float XLen_, float YLen_, float ZLen_, float Xmin, float Xmax, float Ymin, float Ymax,
            float Zmin, float Zmax)
        {
            AWidth = m_AWidth;
            AHeight = m_AHeight;

            VirtXmin = -XLen_ / 2;
            VirtYmin = -YLen_ / 2;
            VirtZmin = -ZLen_ / 2;
            VirtXMax = XLen_ / 2;
            VirtYMax = YLen_ / 2;
            VirtZMax = ZLen_ / 2;

            ValXmin = Xmin;
            ValXMax = Xmax;
            ValYmin = Ymin;
            ValYMax = Ymax;
            ValZmin = Zmin;
            ValZMax = Zmax;

            ViewAngle = 18f;
            ViewAngleH = ViewAngle * Math.PI / 180;
            ViewAngleW = 2 * Math.Atan((AWidth * Math.Tan(0.5f * ViewAngleH)) / AHeight);

            DeltaX = XLen_;
            DeltaY = YLen_;
            DeltaZ = ZLen_;

            T_X = ValXMax * VirtXmin - ValXmin * VirtXMax;
            T_Y = ValYMax * VirtYmin - ValYmin * VirtYMax;
            T_Z = ValZMax * VirtZmin - ValZmin * VirtZMax;

            DeltaVX = ValXMax - ValXmin;
            DeltaVY = ValYMax - ValYmin;
            DeltaVZ = ValZMax - ValZmin;

            XLen_ = Math.Abs(XLen_);
            YLen_ = Math.Abs(YLen_);
            ZLen_ = Math.Abs(ZLen_);

            LenMax = Math.Max(Math.Max(XLen_, YLen_), ZLen_);
            LenMin = Math.Min(Math.Min(XLen_, YLen_), ZLen_);
        }

        #endregion
        #region "주변 개체"
        /// <summary>
        /// Assigning a different position stores it and rebuilds the camera caches through
        /// CameraCalCul. Assigning an equal value does nothing, so an UpperDirection change made
        /// just before is not applied by that assignment.
        /// </summary>
        public Graph3DVector CamPosition
        {
            get
            {
                return _CamPosition;
            }
            set
            {
                if (_CamPosition != value)
                {
                    _CamPosition = value;
                    CameraCalCul();
                }
            }
        }
        /// <summary>
        /// Recomputes everything the projection needs from _CamPosition, UpperDirection, the panel
        /// size and the view angles, then raises CameraChangeEvent. The camera, rotation, up-vector
        /// and SizeRefresh methods call it after changing state.
        /// </summary>
        private void CameraCalCul()
        {
            // A camera inside the box would view it from within, so it is pushed out to 1.1 times
            // the half-extent on each axis, keeping each coordinate's sign. With half-extents of
            // 100, a camera at (50, -20, 10) moves to (110, -110, 110).
            if (IsCamInGraph(_CamPosition))
            {
                if (0 <= _CamPosition.X) _CamPosition.X = VirtXMax*1.1;
                else _CamPosition.X = VirtXmin*1.1;

                if (0 <= _CamPosition.Y) _CamPosition.Y = VirtYMax*1.1;
                else _CamPosition.Y = VirtYmin*1.1;

                if (0 <= _CamPosition.Z) _CamPosition.Z = VirtZMax*1.1;
                else _CamPosition.Z = VirtZmin*1.1;
            }

            // CamDirection points from the origin to the camera. After normalizing, it is the
            // plane normal used by the projection.
            CamDirection = _CamPosition;

            CamDirection.Normalize();
            // Camera distance from the origin, obtained via Abs(). It scales WidthRate and
            // HeightRate, and CameraViewShowDirect reuses it.
            CamDistance = _CamPosition.Abs();
            UpperDirection.Normalize();
            // Screen-right axis, computed as Up × CamDirection. With the camera on +Z and Up = +Y,
            // this gives +X.
            DispDirectionW = Graph3DVector.CrossProduct(UpperDirection,CamDirection);
            // A zero cross product means Up is parallel to the viewing direction, which leaves no
            // horizontal axis. Tilting Up by 0.0001 radian with Pitch gives a nearly equal
            // direction that works.
            if (DispDirectionW.X == 0 && DispDirectionW.Y == 0 && DispDirectionW.Z == 0)
            {
                UpperDirection.Pitch(0.0001);
                DispDirectionW = Graph3DVector.CrossProduct(UpperDirection, CamDirection);
            }
            DispDirectionW.Normalize();

            // Screen-up axis, computed as CamDirection × W, which is perpendicular to both. For
            // the +Z camera with +Y up it equals +Y.
            DispDirectionH = Graph3DVector.CrossProduct(CamDirection,DispDirectionW);
            DispDirectionH.Normalize();

            // Squares and pairwise products of the camera coordinates, cached for the per-point
            // formula in Vector3TransPointF.
            XPow = Math.Pow(CamPosition.X,2);
            YPow = Math.Pow(CamPosition.Y,2);
            ZPow = Math.Pow(CamPosition.Z,2);
            CPXY = CamPosition.X*CamPosition.Y;
            CPYZ = CamPosition.Y*CamPosition.Z;
            CPZX = CamPosition.Z*CamPosition.X;
            RefreshCameraSizeRate();
            // Subscribers receive the position after any push-out above.
            if (CameraChangeEvent != null) CameraChangeEvent(new CameraChange(_CamPosition));
            
        }
        /// <summary>
        /// True when each coordinate's absolute value is within the positive half-extent. The
        /// bounds are inclusive, so a camera exactly on a face counts as inside and is pushed out.
        /// </summary>
        private bool IsCamInGraph(Graph3DVector Position)
        {
            return (Math.Abs(Position.X) <= VirtXMax && Math.Abs(Position.Y) <= VirtYMax && Math.Abs(Position.Z) <= VirtZMax);
        }
        /// <summary>
        /// WidthRate and HeightRate are the half width and half height, in virtual units, of the
        /// view at the origin's distance: distance * tan(half angle). At zoom 1, CorePointTrans
        /// maps an offset of WidthRate to HalfWidth pixels. With distance 600 and an 18 degree
        /// vertical angle, HeightRate ≈ 600 * 0.158 ≈ 95.
        /// </summary>
        private void RefreshCameraSizeRate()
        {
            HalfWidth = HalfRate*AWidth;
            WidthRate = CamDistance*Math.Tan(HalfRate*ViewAngleW);
            HalfHeight = HalfRate*AHeight;
            HeightRate = CamDistance*Math.Tan(HalfRate*ViewAngleH);
        }
        #endregion
        #region "카메라 변수"
        /// <summary>
        /// Camera distance and pixel rates, filled by CameraCalCul and RefreshCameraSizeRate. They
        /// are read by CorePointTrans and PointFTransVector3.
        /// </summary>
        private double CamDistance;
        private double HalfWidth;
        private double WidthRate;
        private double HalfHeight;
        private double HeightRate;
        /// <summary>
        /// Camera squares and cross products cached by CameraCalCul for Vector3TransPointF.
        /// </summary>
        private double XPow;
        private double YPow;
        private double ZPow;
        private double CPXY;
        private double CPYZ;
        private double CPZX;
        #endregion
        #region "아이템 이동 처리 변수"
        /// <summary>
        /// Restores the saved camera, clears the pan, sets Up to +Y (which recalculates) and
        /// applies the saved zoom. The pan is cleared before CameraZoom, so the pan rescaling there
        /// acts on zero.
        /// </summary>
        public void ViewResetSet()
        {
            CamPosition= InitCamera;
            ObjectMoveReset();
            AxisDir(Graph3DAxies.Y);
            CameraZoom(InitZoom);
        }
        /// <summary>
        /// Makes the present camera and zoom the target of later ViewResetSet calls. The pan offset
        /// is not saved.
        /// </summary>
        public void CurrentViewSet()
        {
            InitCamera = CamPosition;
            InitZoom = ZOOM;
        }
        /// <summary>
        /// The setter stores a value only when it differs. Otherwise the pan is changed through
        /// ObjectMove, ObjectMoveReset and the zoom methods, which write the field directly.
        /// </summary>
        public PointF MovePoint
        {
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
        /// <summary>
        /// 화면 사이즈를 변경시 화면 가이드 재조정 시
        /// </summary>
        /// <param name="m_AWidth">Layout.ActualWidth</param>
        /// <param name="m_AHeight">Layout.ActualHeight</param>
        public void SizeRefresh(float m_AWidth, float m_AHeight)
        {
            // Only the horizontal angle depends on the aspect ratio, so ViewAngleH stays as it is.
            // CameraCalCul then refreshes HalfWidth, HalfHeight and both rates.
            AWidth = m_AWidth;
            AHeight = m_AHeight;

            ViewAngleW = 2*Math.Atan((AWidth*Math.Tan(0.5f*ViewAngleH))/AHeight);

            CameraCalCul();
        }
        #endregion

        #region "카메라 이동 처리 변수"
        /// <summary>
        /// Step factor used by the argument-less zoom methods.
        /// </summary>
        public float ZoomRate
        {
            get
            {
                return _ZoomRate;
            }
        }

        /// <summary>
        /// Current zoom factor, changed only by the CameraZoom methods.
        /// </summary>
        public float ZOOM
        {
            get
            {
                return _ZOOM;
            }
        }

        #endregion
        #endregion
        #region "좌표 변환 매서드"
        /// <summary>
        /// Central projection: the point moves along the line from camera C through point P until
        /// it meets the plane C·X = 0 through the origin. That happens at t = |C|² / (|C|² - C·P)
        /// on C + t(P - C). Expanding gives the component formulas below, whose shared denominator
        /// cpDotV is C·P - |C|².
        /// </summary>
        public PointF Vector3TransPointF(Graph3DVector Point)
        {
                Graph3DVector Vector = new Graph3DVector(0, 0, 0);
                double cpDotV = CamPosition.X * Point.X + CamPosition.Y * Point.Y + CamPosition.Z * Point.Z - XPow - YPow - ZPow;
                // cpDotV is zero when P lies in the plane through the camera parallel to the
                // projection plane, where the line never meets it. The vector then stays at the
                // origin, and the point lands on the panel centre plus the pan.
                if (cpDotV != 0)
                {
                    if (CamPosition.X != Point.X) Vector.X = (CPXY * Point.Y + CPZX * Point.Z - Point.X * YPow - Point.X * ZPow) / cpDotV;
                    if (CamPosition.Y != Point.Y) Vector.Y = (CPXY * Point.X + CPYZ * Point.Z - Point.Y * XPow - Point.Y * ZPow) / cpDotV;
                    if (CamPosition.Z != Point.Z) Vector.Z = (CPYZ * Point.Y + CPZX * Point.X - Point.Z * YPow - Point.Z * XPow) / cpDotV;
                }
                // The result is still a virtual 3D point on the projection plane; CorePointTrans
                // turns it into pixels.
                return CorePointTrans(Vector);
        }
        /// <summary>
        /// Same projection, returned as a WPF point for callers that use System.Windows types.
        /// </summary>
        public System.Windows.Point Vector3TransPoint(Graph3DVector Point)
        {
            PointF res = Vector3TransPointF(Point);
            return new System.Windows.Point(res.X, res.Y);
        }
        /// <summary>
        /// Inverse of the projection onto one coordinate plane. The pixel becomes a point on the
        /// projection plane, and the line from there to the camera is intersected with the plane
        /// where the Fixed coordinate equals value.
        /// </summary>
        public Graph3DVector PointFTransVector3(PointF Point, Graph3DAxies Fixed, float value)
        {
                Graph3DVector Dirvec = new Graph3DVector();
                Graph3DVector Result = new Graph3DVector();
                // Undoes CorePointTrans by removing the pan and the panel centre. Y is flipped
                // because screen Y grows downward.
                double XP = Point.X - MovePoint.X;
                XP -= HalfWidth;
                double YP = -1*(Point.Y - MovePoint.Y - HalfHeight);
                // Converts pixels to virtual units on the projection plane: HalfWidth pixels
                // correspond to WidthRate units, and dividing by _ZOOM undoes the zoom. With
                // HalfWidth 400, WidthRate 100 and zoom 1, a click 200 pixels right of centre
                // gives RateX 50.
                double RateX = XP*WidthRate/HalfWidth;
                double RateY = YP*HeightRate/HalfHeight;

                Dirvec = (RateX*DispDirectionW + RateY*DispDirectionH);
                Dirvec = Dirvec / _ZOOM;

                // Direction of the ray from the plane point toward the camera.
                double DFIX = CamPosition.X - Dirvec.X;
                double DFIY = CamPosition.Y - Dirvec.Y;
                double DFIZ = CamPosition.Z - Dirvec.Z;

                // Each case solves for the ray parameter s = (value - Dirvec.c) / DFI.c on the
                // fixed axis c and fills in the other two coordinates. When the ray runs parallel
                // to that plane, the divisor is zero and the double division gives infinity or
                // NaN. An axis other than X, Y or Z leaves Result as constructed.
                switch (Fixed)
                {
                    case Graph3DAxies.X:
                        Result.X =  value;
                        Result.Y = (value - Dirvec.X)*DFIY/DFIX + Dirvec.Y;
                        Result.Z = (value - Dirvec.X)*DFIZ/DFIX + Dirvec.Z;
                        break;
                    case Graph3DAxies.Y:
                        Result.X = (value - Dirvec.Y)*DFIX/DFIY + Dirvec.X;
                        Result.Y = value;
                        Result.Z = (value - Dirvec.Y)*DFIZ/DFIY + Dirvec.Z;
                        break;
                    case Graph3DAxies.Z:
                        Result.X = (value - Dirvec.Z)*DFIX/DFIZ + Dirvec.X;
                        Result.Y = (value - Dirvec.Z)*DFIY/DFIZ + Dirvec.Y;
                        Result.Z = value;
                        break;
                }
            return Result;
        }
        /// <summary>
        /// Overload for WPF points; the coordinates are narrowed to float.
        /// </summary>
        public Graph3DVector PointFTransVector3(System.Windows.Point Point, Graph3DAxies Fixed, float value)
        {
            return PointFTransVector3(new PointF((float)Point.X, (float)Point.Y), Fixed, value);
        }

        /// <summary>
        /// Data value to pixel: the linear value map, the optional per-axis sign flips, then the
        /// projection.
        /// </summary>
        public PointF ValueDataTransPointF(Graph3DVector Value, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            return Vector3TransPointF(ValueTransPoint(Value, XReverse, YReverse, ZReverse));
        }
        /// <summary>
        /// This overload passes no inversion flags, so it always maps without axis inversion.
        /// </summary>
        public System.Windows.Point ValueDataTransPoint(Graph3DVector Value)
        {
            return Vector3TransPoint(ValueTransPoint(Value));
        }
        /// <summary>
        /// Linear value-to-virtual map with the stored ranges: ValXmin gives VirtXmin and ValXMax
        /// gives VirtXMax. Inversion negates the mapped coordinate, mirroring the point through the
        /// origin-centred box.
        /// </summary>
        public Graph3DVector ValueTransPoint(Graph3DVector Value, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            Graph3DVector Point3 = new Graph3DVector();
            Point3.X = (DeltaX * Value.X + T_X) / DeltaVX;
            Point3.Y = (DeltaY * Value.Y + T_Y) / DeltaVY;
            Point3.Z = (DeltaZ * Value.Z + T_Z) / DeltaVZ;
            if (InvertX) Point3.X *= -1;
            if (InvertY) Point3.Y *= -1;
            if (InvertZ) Point3.Z *= -1;

            return Point3;
        }
        /// <summary>
        /// Same linear map, but with caller-supplied value ranges instead of the stored ones. Equal
        /// min and max make the divisor zero.
        /// </summary>
        public Graph3DVector ValueTransPoint(Graph3DVector Value, float XMin_, float XMax_, float YMin_, float YMax_, float ZMin_, float ZMax_, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            Graph3DVector Point3 = new Graph3DVector();
            Point3.X = (((VirtXMax - VirtXmin) * Value.X + XMax_ * VirtXmin - XMin_ * VirtXMax)) / (XMax_ - XMin_);
            Point3.Y = (((VirtYMax - VirtYmin) * Value.Y + YMax_ * VirtYmin - YMin_ * VirtYMax)) / (YMax_ - YMin_);
            Point3.Z = (((VirtZMax - VirtZmin) * Value.Z + ZMax_ * VirtZmin - ZMin_ * VirtZMax)) / (ZMax_ - ZMin_);
            if (InvertX) Point3.X *= -1;
            if (InvertY) Point3.Y *= -1;
            if (InvertZ) Point3.Z *= -1;

            return Point3;
        }
        /// <summary>
        /// Inverse of ValueTransPoint. The sign flips come first, undoing the flips applied after
        /// the forward map, and then Value = (DeltaV * Point - T) / Delta.
        /// </summary>
        public Graph3DVector PointTransValue(Graph3DVector Point, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            if (InvertX) Point.X *= -1;
            if (InvertY) Point.Y *= -1;
            if (InvertZ) Point.Z *= -1;
            Graph3DVector Result = new Graph3DVector();
            Result.X = (DeltaVX * Point.X - T_X) / DeltaX;
            Result.Y = (DeltaVY * Point.Y - T_Y) / DeltaY;
            Result.Z = (DeltaVZ * Point.Z - T_Z) / DeltaZ;
            return Result;
        }
        /// <summary>
        /// Inverse of the range overload of ValueTransPoint: a coordinate at VirtXmin returns
        /// XMin_, and one at VirtXMax returns XMax_.
        /// </summary>
        public Graph3DVector PointTransValue(Graph3DVector ValueData, float XMin_, float XMax_, float YMin_, float YMax_, float ZMin_, float ZMax_, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            if (InvertX) ValueData.X *= -1;
            if (InvertY) ValueData.Y *= -1;
            if (InvertZ) ValueData.Z *= -1;
            Graph3DVector ResultVector = new Graph3DVector();
            ResultVector.X = (((XMax_ - XMin_) * ValueData.X + VirtXMax * XMin_ - VirtXmin * XMax_)) / (VirtXMax - VirtXmin);
            ResultVector.Y = (((YMax_ - YMin_) * ValueData.Y + VirtYMax * YMin_ - VirtYmin * YMax_)) / (VirtYMax - VirtYmin);
            ResultVector.Z = (((ZMax_ - ZMin_) * ValueData.Z + VirtZMax * ZMin_ - VirtZmin * ZMax_)) / (VirtZMax - VirtZmin);
            return ResultVector;
        }

        /// <summary>
        /// Single-axis inverse map with an explicit value range; only the invert flag matching A is
        /// read. DeltaX equals VirtXMax - VirtXmin, so this matches the range overload of
        /// PointTransValue. VirtTransLog calls it with decade exponents as the range.
        /// </summary>
        public float PointTransValueF(float Point, Graph3DAxies A, float AMin, float AMax, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            float Result = 0;
            switch (A)
            {
                case Graph3DAxies.X:
                        if (InvertX) Point *= -1;
                        Result = ((AMax - AMin) * Point + VirtXMax * AMin - VirtXmin * AMax) / DeltaX;
                    break;
                case Graph3DAxies.Y:
                        if (InvertY) Point *= -1;
                        Result = ((AMax - AMin) * Point + VirtYMax * AMin - VirtYmin * AMax) / DeltaY;
                    break;
                case Graph3DAxies.Z:
                        if (InvertZ) Point *= -1;
                        Result = ((AMax - AMin) * Point + VirtZMax * AMin - VirtZmin * AMax) / DeltaZ;
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Single-axis inverse with the stored ranges. An axis of None returns 0.
        /// </summary>
        public float PointTransValueF(float Point, Graph3DAxies A, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            float Result = 0;
            switch (A)
            {
                case Graph3DAxies.X:
                    if (InvertX) Point *= -1;
                    Result = (DeltaVX * (float)Point - T_X) / DeltaX;
                    break;
                case Graph3DAxies.Y:
                    if (InvertY) Point *= -1;
                    Result = (DeltaVY * (float)Point - T_Y) / DeltaY;
                    break;
                case Graph3DAxies.Z:
                    if (InvertZ) Point *= -1;
                    Result = (DeltaVZ * (float)Point - T_Z) / DeltaZ;
                    break;
            }
            return Result;

        }
        /// <summary>
        /// Vector form: all three flips are applied to the vector, and then only the coordinate
        /// named by A is converted.
        /// </summary>
        public float PointTransValueF(Graph3DVector Point, Graph3DAxies A, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            if (InvertX) Point.X *= -1;
            if (InvertY) Point.Y *= -1;
            if (InvertZ) Point.Z *= -1;
            float Result = 0;
            switch (A)
            {
                case Graph3DAxies.X:
                        Result = (DeltaVX * (float)Point.X - T_X) / DeltaX;
                    break;
                case Graph3DAxies.Y:
                        Result = (DeltaVY * (float)Point.Y - T_Y) / DeltaY;
                    break;
                case Graph3DAxies.Z:
                        Result = (DeltaVZ * (float)Point.Z - T_Z) / DeltaZ;
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Single-axis forward map with the stored ranges. As in ValueTransPoint, the flip is
        /// applied after mapping.
        /// </summary>
        public float ValueTransPointF(float Value, Graph3DAxies A, bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            float Result = 0;
            switch (A)
            {
                case Graph3DAxies.X:
                    Result = (DeltaX * Value + T_X) / DeltaVX;
                    if (InvertX) Result *= -1;
                    break;
                case Graph3DAxies.Y:
                    Result = (DeltaY * Value + T_Y) / DeltaVY;
                    if (InvertY) Result *= -1;
                    break;
                case Graph3DAxies.Z:
                    Result = (DeltaZ * Value + T_Z) / DeltaVZ;
                    if (InvertZ) Result *= -1;
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Single-axis forward map from an explicit range onto the virtual axis. VirtLog calls it
        /// with decade exponents: with range 0 to 4 and an X length of 200, exponent 3 gives (200 *
        /// 3 - 4 * 100 - 0) / 4 = 50.
        /// </summary>
        public float ValueTransPointF(float Value, Graph3DAxies A, float Min_,float Max_,bool InvertX = false, bool InvertY = false, bool InvertZ = false)
        {
            float Result = 0;
            switch (A)
            {
                case Graph3DAxies.X:
                    Result = (((VirtXMax - VirtXmin) * Value + Max_ * VirtXmin - Min_ * VirtXMax))/(Max_ - Min_);
                    if (InvertX) Result *= -1;
                    break;
                case Graph3DAxies.Y:
                    Result = (((VirtYMax - VirtYmin) * Value + Max_ * VirtYmin - Min_ * VirtYMax)) / (Max_ - Min_);
                    if (InvertY) Result *= -1;
                    break;
                case Graph3DAxies.Z:
                    Result = (((VirtZMax - VirtZmin) * Value + Max_ * VirtZmin - Min_ * VirtZMax)) / (Max_ - Min_);
                    if (InvertZ) Result *= -1;
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Virtual Point >> Vector3 Point
        /// </summary>
        public Graph3DVector ValueRealPoint(Graph3DVector Start, Graph3DVector End, Graph3DVector Pos)
        {
            Graph3DVector Point3 = new Graph3DVector();
            // Each coordinate starts at the smaller of Start and End, shifted by the box's minimum
            // corner, and then Pos is added. With Start (0,0,0), End (200,0,0) and VirtXmin -100,
            // X becomes -100 + Pos.X.
            float MinX = (float)Math.Min(Start.X, End.X) + VirtXmin;
            float MinY = (float)Math.Min(Start.Y, End.Y) + VirtYmin;
            float MinZ = (float)Math.Min(Start.Z, End.Z) + VirtZmin;
            float MaxX = (float)Math.Max(Start.X, End.X) + VirtXMax;
            float MaxY = (float)Math.Max(Start.Y, End.Y) + VirtYMax;
            float MaxZ = (float)Math.Max(Start.Z, End.Z) + VirtZMax;
            Point3 = new Graph3DVector(MinX + Pos.X, MinY + Pos.Y, MinZ + Pos.Z);

            return Point3;
        }
        #endregion
        #region "카메라 회전 및 이동"
        /// <summary>
        /// 카메라 회전
        /// </summary>
        /// <param name="Type"> 회전 축</param>
        /// <param name="Angle"> 회전 각도</param>
        /// <param name="Ctype">회전 방향</param>
        public void CameraRotate(Graph3DCameraRotateTypes Type, float Angle, Graph3DClockWise Ctype)
        {
            // Angle is in degrees; AntiClock negates the radian value.
            double radian = 0;
            switch (Ctype)
            {
                case Graph3DClockWise.Clock:
                    radian = AngleTransRadian(Angle);
                    break;
                case Graph3DClockWise.AntiClock:
                    radian = -AngleTransRadian(Angle);
                    break;
            }
            // The camera and the up vector turn together, so the picture keeps its orientation
            // relative to the camera. Theta uses Pitch, Phi uses Yaw and Psi uses Roll.
            // _CamPosition is changed in place rather than through the setter, so CameraCalCul is
            // called explicitly below.
            switch (Type)
            {
                case Graph3DCameraRotateTypes.Theta:
                    _CamPosition.Pitch(radian);
                    UpperDirection.Pitch(radian);
                    break;
                case Graph3DCameraRotateTypes.Phi:
                    _CamPosition.Yaw(radian);
                    UpperDirection.Yaw(radian);
                    break;
                case Graph3DCameraRotateTypes.Psi:
                    _CamPosition.Roll(radian);
                    UpperDirection.Roll(radian);
                    break;
            }
            CameraCalCul();
        }
        /// <summary>
        ///  Camera Test Function
        /// </summary>
        /// <param name="m_CamPosition"></param>
        /// <param name="m_UpperDirection"></param>
        public void CameraTestSample(Graph3DVector m_CamPosition, Graph3DVector m_UpperDirection)
        {
            // Sets position and up vector directly and recomputes, without the setter's change
            // check.
            _CamPosition = m_CamPosition;
            UpperDirection = m_UpperDirection;
            CameraCalCul();
        }

        /// <summary>
        /// 카메라 회전 (시계 방향 90도)
        /// </summary>
        /// <param name="Type"> 회전 축</param>
        public void CameraRotateReverse(Graph3DCameraRotateTypes Type)
        {
            // Fixed 90-degree clockwise step about the chosen rotation type.
            CameraRotate(Type,90,Graph3DClockWise.Clock);
        }
        /// <summary>
        /// 각 축 이동
        /// </summary>
        /// <param name="A">축 선택</param>
        public void AxisDir(Graph3DAxies A)
        {
            // Replaces the up vector with a unit axis and recomputes. If the camera lies on that
            // axis, CameraCalCul's parallel check tilts the up vector slightly.
            switch (A)
            {
                case Graph3DAxies.X:
                    UpperDirection = new Graph3DVector(1,0,0);
                    break;
                case Graph3DAxies.Y:
                    UpperDirection = new Graph3DVector(0,1,0);
                    break;
                case Graph3DAxies.Z:
                    UpperDirection = new Graph3DVector(0,0,1);
                    break;
                    
            }
            CameraCalCul();
        }
        /// <summary>
        /// 지정된 방향 정렬
        /// </summary>
        public void CameraViewShowDirect(Graph3DShowView Type)
        {
            // Moves the camera onto the chosen axis at the current distance. UpperDirection is set
            // first because the CamPosition setter runs CameraCalCul, which reads it. If the new
            // position equals the current one, the setter skips the recalculation and the new up
            // vector waits for the next one.
            switch (Type)
            {
                case Graph3DShowView.X:
                    UpperDirection = new Graph3DVector(0,0,1);
                    CamPosition = new Graph3DVector(CamDistance, 0, 0);
                    break;
                case Graph3DShowView.Xr:
                    UpperDirection = new Graph3DVector(0,1,0);
                    CamPosition = new Graph3DVector(-CamDistance, 0, 0);
                    break;
                case Graph3DShowView.Y:
                    UpperDirection = new Graph3DVector(1,0,0);
                    CamPosition = new Graph3DVector(0, CamDistance, 0);
                    break;
                case Graph3DShowView.Yr:
                    UpperDirection = new Graph3DVector(0,0,1);
                    CamPosition = new Graph3DVector(0, -CamDistance, 0);
                    break;
                case Graph3DShowView.Z:
                    UpperDirection = new Graph3DVector(0, 1, 0);
                    CamPosition = new Graph3DVector(0,0,CamDistance);
                    break;
                case Graph3DShowView.Zr:
                    UpperDirection = new Graph3DVector(1,0,0);
                    CamPosition = new Graph3DVector(0,0,-CamDistance);
                    break;
            }
        }
        /// <summary>
        /// 객체 이동
        /// </summary>
        /// <param name="Value">점 변화량</param>
        public void ObjectMove(PointF Value)
        {
            // Adds a pixel delta to the pan offset.
            PointF TP = _MovePoint;
            _MovePoint.X = TP.X + Value.X;
            _MovePoint.Y = TP.Y + Value.Y;
        }
        /// <summary>
        /// 객체 사이즈 변환
        /// </summary>
        /// <param name="Value">비율 값</param>
        public void ObjectMove(float Value)
        {
            // Scales the pan offset. Screen position is MovePoint + centre + zoom * projected
            // offset, so scaling pan and zoom by the same factor scales every point about the
            // panel centre. The zoom methods pair this call with their _ZOOM change.
            _MovePoint.X = _MovePoint.X * Value;
            _MovePoint.Y = _MovePoint.Y * Value;
        }
        /// <summary>
        /// 객체 초기화
        /// </summary>
        public void ObjectMoveReset()
        {
            // Sets the pan offset back to zero.
            _MovePoint = new PointF(0, 0);
        }
        /// <summary>
        /// 위치 이동
        /// </summary>
        /// <param name="Value">카메라 이동할 값</param>
        public void CameraMove(Graph3DVector Value)
        {
            // Sets the absolute camera position and recomputes, even when the position is
            // unchanged, because it writes the field directly.
            _CamPosition = Value;
            CameraCalCul();
        }
        /// <summary>
        /// 객체 변화
        /// </summary>
        /// <param name="Value"> 오프셋 값</param>
        public void CameraMoveOffSet(Graph3DVector Value)
        {
            // Adds the offset and assigns through CamPosition, so the setter's change check and
            // CameraCalCul apply.
            CamPosition += Value;
        }
        /// <summary>
        ///  카메라 배율
        /// </summary>
        /// <param name="ZoomRate">배율</param>
        public void CameraZoom(float ZoomRate)
        {
            // Divides the pan by the current zoom, then sets the zoom to the given absolute
            // factor. ViewResetSet clears the pan first, so in that path only the zoom changes.
            ObjectMove(1 / _ZOOM);
            _ZOOM = ZoomRate;
        }
        public void CameraZoomIn()
        {
            // One step in: pan and zoom both grow by _ZoomRate. From zoom 1 with pan (20, 10),
            // this gives zoom 1.1 and pan (22, 11), so the panel centre stays fixed.
            ObjectMove(_ZoomRate);
            _ZOOM = _ZOOM * _ZoomRate;
        }
        public void CameraZoomIn(float ZmRate)
        {
            // Same, with a caller-chosen factor; PannelPointToCenter uses it for
            // zoom-to-rectangle.
            ObjectMove(ZmRate);
            _ZOOM = _ZOOM * ZmRate;
        }
        public void CameraZoomOut()
        {
            // One step out: pan and zoom both shrink by _ZoomRate, again keeping the panel centre
            // fixed.
            ObjectMove(1 / _ZoomRate);
            _ZOOM = _ZOOM / _ZoomRate;
        }
        public void CameraZoomOut(float ZmRate)
        {
            ObjectMove(1 / ZmRate);
            _ZOOM = _ZOOM / ZmRate;
        }
        /// <summary>
        /// 카메라 배율 전체 영역에 표시
        /// </summary>
        /// <param name="Rect">배율 표시할 영역</param>
        /// <param name="Type">배율 표시 타입</param>
        public void CameraPartZoom(System.Drawing.RectangleF Rect, CameraZoomTypes Type)
        {
            // Zooms so that a pixel rectangle fills the panel. Width fits the rectangle's width
            // and takes as centre the middle of a rectangle of that width with the panel's aspect
            // ratio and the same top-left corner. WidthHeight fits both sides, using the smaller
            // ratio so the whole rectangle stays visible.
            switch (Type)
            {
                case CameraZoomTypes.Width:
                    // With an 800 by 400 panel and a rectangle at (100, 50) that is 200 wide, WR
                    // is 4 and the centre is (200, 50 + 100 * 0.5) = (200, 100).
                    var WR = (float)AWidth / Rect.Width;
                    PointF CP = new PointF(Rect.X + (Rect.Width / 2), Rect.Y + ((Rect.Width / 2) * (float)(AHeight / AWidth)));
                    PannelPointToCenter(CP, Graph3DCameraMoveTypes.Move, WR);
                    break;
                case CameraZoomTypes.WidthHeight:
                    var WHR = Math.Min((float)AWidth / Rect.Width, (float)AHeight / Rect.Height);
                    PointF CPE = new PointF(Rect.X + (Rect.Width / 2), Rect.Y + (Rect.Height / 2));
                    PannelPointToCenter(CPE, Graph3DCameraMoveTypes.Move, WHR);
                    break;
            }
        }
        #region "카메라 2.2 version Implement"

        /// <summary>
        /// Rolls the view about the camera axis by turning UpperDirection: up' = sin θ
        /// (CamDirection × Up) + cos θ Up. This is exactly the rotation about CamDirection when Up
        /// is perpendicular to it. Angle is in degrees and AntiClock negates it.
        /// </summary>
        public void CameraViewRotate(double Angle, Graph3DClockWise Ctype = Graph3DClockWise.Clock)
        {
            double radian = 0;
            switch (Ctype)
            {
                case Graph3DClockWise.Clock:
                    radian = AngleTransRadian(Angle);
                    break;
                case Graph3DClockWise.AntiClock:
                    radian = -AngleTransRadian(Angle);
                    break;
            }
            UpperDirection = Math.Sin(radian) * Graph3DVector.CrossProduct(CamDirection,UpperDirection) + Math.Cos(radian) * UpperDirection;
            CameraCalCul();
        }
        #endregion
        /// <summary>
        ///  Viewpoint to CenterPoint Setting
        /// </summary>
        /// <param name="DrawPoint">포인트</param>
        /// <param name="Type">타입 선택</param>
        /// <param name="Value">배율</param>
        public void PannelPointToCenter(PointF DrawPoint, Graph3DCameraMoveTypes Type, float Value)
        {
            // Move is the only handled type. The pan shifts so that DrawPoint lands on the panel
            // centre, then CameraZoomIn scales pan and zoom by Value about that centre, so the
            // point stays centred. With Value 1 it only recentres.
            switch (Type)
            {
                case Graph3DCameraMoveTypes.Move:
                    var Position = new PointF((float)AWidth / 2 - DrawPoint.X, (float)AHeight / 2 - DrawPoint.Y);
                    ObjectMove(Position);

                    CameraZoomIn(Value);
                    break;
            }
        }
        public void ValuePointToCenter(Graph3DVector DT, Graph3DCameraMoveTypes Type, float Value,bool InvX,bool InvY ,bool InvZ)
        {
            // Projects a data value with the given flips and recentres the view on it.
            switch (Type)
            {
                case Graph3DCameraMoveTypes.Move:
                    var PF = ValueDataTransPointF(DT, InvX, InvY, InvZ);
                    PannelPointToCenter(PF, Type, Value);
                    break;
            }
        }
        /// <summary>
        /// Graph3D Contorol만 배율조절
        /// </summary>
        /// <param name="Margin">Graph의 ActualWidth 마진을 설정해주시면 적용됨.</param>
        public void GraphAreaPartZoom(System.Windows.Forms.Padding Margin)
        {
            // iasm.MathEx.Point_RectPointofRange builds a rectangle from the eight projected box
            // corners. It is widened by the margin on each side and then fitted to the panel with
            // both width and height.
            var Rect = iasm.MathEx.Point_RectPointofRange(EdgePoints());
            var Width = Rect.Width + Margin.Horizontal;
            var Height = Rect.Height + Margin.Vertical;
            var X = Rect.Left - Margin.Left;
            var Y = Rect.Top - Margin.Top;
            System.Drawing.RectangleF PartRect = new System.Drawing.RectangleF((float)X, (float)Y, (float)Width, (float)Height);
            CameraPartZoom(PartRect, CameraZoomTypes.WidthHeight);
        }

        #endregion
        #region "기하학"

        /// <summary>
        /// Turns a virtual point on the projection plane into pixels. Dot products with the screen
        /// axes give the plane offsets, scaled so WidthRate units span HalfWidth pixels, multiplied
        /// by the zoom and placed around the panel centre plus the pan. Y is subtracted because
        /// screen Y runs down. With HalfWidth 400, WidthRate 100, zoom 1, no pan and a right offset
        /// of 50, X is 400 + 50 * 400 / 100 = 600.
        /// </summary>
        private PointF CorePointTrans(Graph3DVector VirtPosition)
        {
            PointF result = new PointF();
            double WD = HalfWidth * Graph3DVector.DotProduct(DispDirectionW, VirtPosition);
            double HD = HalfHeight * Graph3DVector.DotProduct(DispDirectionH, VirtPosition);
            result.X = MovePoint.X + (float)(HalfWidth + _ZOOM * (WD / (WidthRate)));
            result.Y = MovePoint.Y + (float)(HalfHeight - _ZOOM * (HD / (HeightRate)));
            return result;
        }
        /// <summary>
        /// Degrees to radians; 90 gives pi / 2.
        /// </summary>
        private double AngleTransRadian(double Angle)
        {
            return Angle*Math.PI/180;
        }
        #endregion

        #region "Graph Out Line(테두리)"
        /// <summary>
        /// Projects the eight box corners: 0 to 3 walk around the minimum-Z face and 4 to 7 repeat
        /// that walk on the maximum-Z face.
        /// </summary>
        public PointF[][] EdgePointsList()
        {
            PointF[] points = new PointF[8];
            points[0] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
            points[1] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
            points[2] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
            points[3] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
            points[4] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
            points[5] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
            points[6] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
            points[7] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
            // Six faces as four-point polygons, in this order: minimum X, maximum X, minimum Y,
            // maximum Y, minimum Z, maximum Z.
            PointF[][] array =
            {
                new PointF[] {points[0],points[3],points[7],points[4]},
                new PointF[] {points[1],points[2],points[6],points[5]},
                new PointF[] {points[0],points[1],points[5],points[4]},
                new PointF[] {points[3],points[2],points[6],points[7]},
                new PointF[] {points[0],points[1],points[2],points[3]},
                new PointF[] {points[4],points[5],points[6],points[7]}
            };
            return array;
        }
        /// <summary>
        /// Same eight projected corners as a flat array; GraphAreaPartZoom uses them for the zoom
        /// rectangle.
        /// </summary>
        public PointF[] EdgePoints()
        {
            PointF[] points = new PointF[8];
            points[0] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
            points[1] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
            points[2] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
            points[3] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
            points[4] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
            points[5] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
            points[6] = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
            points[7] = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
            return points;
        }
        /// <summary>
        /// Union of the six projected faces, which is the screen area the box covers from the
        /// current view.
        /// </summary>
        public Region EdgePointsRegion()
        {
            Region EdgePointRegion = new Region();
            // A new Region covers the infinite plane, so it has to be emptied before the unions.
            EdgePointRegion.MakeEmpty();
            foreach(var ar in EdgePointsList())
            {
                GraphicsPath path = new GraphicsPath();
                path.AddPolygon(ar);
                EdgePointRegion.Union(path);
            }
            return EdgePointRegion;
        }

        /// <summary>
        /// Hit-tests the mouse against the three faces from PlanePoints and returns the one that is
        /// hit. When two are hit, the choice compares camera coordinates after the reverse flags of
        /// the stored planes have negated them. When none or all three are hit, it returns None. It
        /// reads the planes stored by DrawXYZPlanes.
        /// </summary>
        public Graph3DAxies InWhichPlane(PointF MousePoint)
        {
            Graph3DVector CP = new Graph3DVector(CamPosition);
            if (XPlane != null)
            {
                if (XPlane.isReverse) CP.X *= -1;
            }
            if (YPlane != null)
            {
                if (YPlane.isReverse) CP.Y *= -1;
            }
            if (ZPlane != null)
            {
                if (ZPlane.isReverse) CP.Z *= -1;
            }
            bool isX = IsInPlane(MousePoint, Graph3DAxies.X);
            bool isY = IsInPlane(MousePoint, Graph3DAxies.Y);
            bool isZ = IsInPlane(MousePoint, Graph3DAxies.Z);
            if (isX && !isY && !isZ)
            {
                return Graph3DAxies.X;
            }
            else if (!isX && isY && !isZ)
            {
                return Graph3DAxies.Y;
            }
            else if (!isX && !isY && isZ)
            {
                return Graph3DAxies.Z;
            }
            else if (isX && isY && !isZ)
            {
                // Worked case: camera (600, 300, 600) with no reversal and both X and Y hit. 600 <
                // 300 is false, so Y is returned.
                if (CP.X < CP.Y)
                    return Graph3DAxies.X;
                else
                    return Graph3DAxies.Y;
            }
            else if (isX && !isY && isZ)
            {
                if (CP.X < CP.Z)
                    return Graph3DAxies.X;
                else
                    return Graph3DAxies.Z;
            }
            else if (!isX && isY && isZ)
            {
                if (CP.Z < CP.Y)
                    return Graph3DAxies.Z;
                else
                    return Graph3DAxies.Y;
            }
            return Graph3DAxies.None;
        }

        /// <summary>
        /// Builds the projected quadrilateral of the face and asks a Region whether the mouse point
        /// lies inside it.
        /// </summary>
        public bool IsInPlane(PointF Mouse, Graph3DAxies Norm)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(PlanePoints(Norm).ToArray());
            Region src = new Region(path);
            return src.IsVisible(Mouse);
        }
        /// <summary>
        /// Returns the projected corners of the face normal to Norm, on the minimum side of that
        /// axis, or the maximum side when the chosen stored plane is reversed. The X face follows
        /// ZPlane's flag, the Y face XPlane's and the Z face YPlane's; a null plane counts as not
        /// reversed. None returns an empty list.
        /// </summary>
        public List<PointF> PlanePoints(Graph3DAxies Norm)
        {
            List<PointF> points = new List<PointF>();
            bool rever = false;
            switch (Norm)
            {
                case Graph3DAxies.X:
                    if (ZPlane != null) rever = ZPlane.isReverse;
                    if (!rever)
                    {
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax)));
                    }
                    else
                    {
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax)));
                    }
                    break;
                case Graph3DAxies.Y:
                    if (XPlane != null) rever = XPlane.isReverse;
                    if (!rever)
                    {
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin)));
                    }
                    else
                    {
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin)));
                    }
                    break;
                case Graph3DAxies.Z:
                    if (YPlane != null) rever = YPlane.isReverse;
                    if (!rever)
                    {
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin)));
                    }
                    else
                    {
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax)));
                        points.Add(Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax)));
                    }
                    break;
                case Graph3DAxies.None:
                    break;
            }
            return points;
        }
        #endregion

        #region "Convert 3DVector to Graph Data Point 마우스 포인트와 그래프 점과 연관시키는것"
        /// <summary>
        /// Mouse point on the selected plane to data value
        /// </summary>
        /// <param name="MousePoint"></param>
        /// <param name="AxisType"></param>
        /// <param name="Result"></param>
        public bool PlaneDataPoint(PointF MousePoint, Graph3DAxies AxisType, ref Graph3DVector Result, bool InvX = false, bool InvY = false, bool InvZ = false)
        {
            // The mouse ray meets the face of AxisType on the side the stored plane selects: the
            // maximum when that plane is reversed, the minimum otherwise or when none is stored.
            // The hit point is then converted to data values. For any other axis the method
            // returns false, but still writes Result from the default-constructed Point.
            bool res = true;
            Graph3DVector Point = new Graph3DVector();
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    if (XPlane != null)
                    {
                        if (XPlane.isReverse)
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.X, VirtXMax);
                        }
                        else
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.X, VirtXmin);
                        }
                    }
                    else
                    {
                        Point = PointFTransVector3(MousePoint, Graph3DAxies.X, VirtXmin);
                    }
                    break;
                case Graph3DAxies.Y:
                    if (YPlane != null)
                    {
                        if (YPlane.isReverse)
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Y, VirtYMax);
                        }
                        else
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Y, VirtYmin);
                        }
                    }
                    else
                    {
                        Point = PointFTransVector3(MousePoint, Graph3DAxies.Y, VirtYmin);
                    }
                    break;
                case Graph3DAxies.Z:
                    if (ZPlane != null)
                    {
                        if (ZPlane.isReverse)
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Z, VirtZMax);
                        }
                        else
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Z, VirtZmin);
                        }
                    }
                    else
                    {
                        Point = PointFTransVector3(MousePoint, Graph3DAxies.Z, VirtZmin);
                    }
                    break;
                default:
                    res = false;
                    break;
            }
            Result = PointTransValue(Point, InvX, InvY, InvZ);
            return res;
        }

        /// <summary>
        /// Same plane pick as the other overload. Afterwards, each log-scaled axis has its linear
        /// result replaced by the logarithmic reading of the same virtual coordinate.
        /// </summary>
        public bool PlaneDataPoint(PointF MousePoint, Graph3DAxies AxisType, ref Graph3DVector Result, LogInfo Xinfo, LogInfo Yinfo, LogInfo Zinfo, bool InvX = false, bool InvY = false, bool InvZ = false)
        {
            bool res = true;
            Graph3DVector Point = new Graph3DVector();
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    if (XPlane != null)
                    {
                        if (XPlane.isReverse)
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.X, VirtXMax);
                        }
                        else
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.X, VirtXmin);
                        }
                    }
                    else
                    {
                        Point = PointFTransVector3(MousePoint, Graph3DAxies.X, VirtXmin);
                    }
                    break;
                case Graph3DAxies.Y:
                    if (YPlane != null)
                    {
                        if (YPlane.isReverse)
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Y, VirtYMax);
                        }
                        else
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Y, VirtYmin);
                        }
                    }
                    else
                    {
                        Point = PointFTransVector3(MousePoint, Graph3DAxies.Y, VirtYmin);
                    }
                    break;
                case Graph3DAxies.Z:
                    if (ZPlane != null)
                    {
                        if (ZPlane.isReverse)
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Z, VirtZMax);
                        }
                        else
                        {
                            Point = PointFTransVector3(MousePoint, Graph3DAxies.Z, VirtZmin);
                        }
                    }
                    else
                    {
                        Point = PointFTransVector3(MousePoint, Graph3DAxies.Z, VirtZmin);
                    }
                    break;
                default:
                    res = false;
                    break;
            }
            Result = PointTransValue(Point, InvX, InvY, InvZ);
            // VirtTransLog reads the virtual coordinate, not the linear value in Result, so the
            // log result is independent of that axis's linear range.
            if (Xinfo.isLog) Result.X = VirtTransLog((float)Point.X, Graph3DAxies.X, Xinfo);
            if (Yinfo.isLog) Result.Y = VirtTransLog((float)Point.Y, Graph3DAxies.Y, Yinfo);
            if (Zinfo.isLog) Result.Z = VirtTransLog((float)Point.Z, Graph3DAxies.Z, Zinfo);
            return res;
        }

        /// <summary>
        /// Graph의 모든 Axis 1눈금의 값을 가져옴
        /// </summary>
        /// <param name="DataValue">RullerType</param>
        public double RullerOneUnit(RulerTypesGDI DataValue, int LargeRulerCount, int SmallRulerCount)
        {
            double res = 0;
            // Large ticks split the range into L - 1 steps, each holding S small ticks, so
            // TotalCount = L + (L - 1) * S. With L 5, S 4 and range 0 to 100, that is 21 ticks and
            // a step of 100 / 20 = 5. A LargeRulerCount of 1 makes TotalCount 1 and the divisor
            // zero.
            var TotalCount = LargeRulerCount + (LargeRulerCount - 1) * SmallRulerCount;
            switch(DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.VALUE:
                    res = (DataValue.MAXVALUE - DataValue.MINVALUE) / (TotalCount - 1);
                    break;
                case RullerDisplayTypes.DATE:
                    // For dates, the tick count is divided as a long by an int, so the per-tick
                    // step is truncated to whole ticks. TEXT returns 0.
                    res = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (TotalCount - 1);
                    break;
                case RullerDisplayTypes.TEXT:
                    break;
            }
            return res;
        }
        #endregion
        #region "충돌체크"
        /// <summary>
        /// Value Collision Check 값 충돌 확인
        /// </summary>
        /// <param name="Value">Detected value 충돌 체크할 값</param>
        /// <returns></returns>
        public bool CheckValueArea(Graph3DVector Value)
        {
            bool res = true;

            // Inclusive range test against the stored value ranges, checked in Z, X, Y order. It
            // returns false at the first axis that is out of range.
            if (ValZmin <= Value.Z && ValZMax >= Value.Z)
            {

            }
            else
            {
                res = false; return res;
            }
            if (ValXmin <= Value.X && ValXMax >= Value.X)
            {

            }
            else
            {
                res = false; return res;
            }

            if (ValYmin <= Value.Y && ValYMax >= Value.Y)
            {

            }
            else
            {
                res = false; return res;
            }

            return res;
        }
        #endregion

        #region "Calculation Function 계산 매서드 "
        /// <summary>
        /// Returns the signed screen angle in degrees of the segment from start to end, measured
        /// from +X with Y pointing down, which is the sense Graphics.RotateTransform uses. Acos
        /// gives 0 to 180, and the midpoint test negates the angle when end lies above start. Start
        /// (0,0) to end (10,10) gives 45; to end (10,-10) it gives -45. Identical points give a
        /// zero length and a NaN angle.
        /// </summary>
        private float Calcul_BetweenAngle(PointF start, PointF end)
        {
            float Result = 0;

            float cross_x = (start.X + end.X) / 2;//시작 끝 교차점의 중간 점
            float cross_y = (start.Y + end.Y) / 2;

            float Hypotenuse_length = (float)Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));//빗변의 길이 계산
            float res = (float)((Math.Acos((end.X - start.X) / Hypotenuse_length)) * 180 / Math.PI); //각도 계산
            PointF rad_point = new PointF(0, Hypotenuse_length); //변환된 수치 값
            // The midpoint's Y exceeds end.Y exactly when start.Y exceeds end.Y.
            if (cross_y > end.Y)
            {//시작점 끝점이 교차된 경우
                Result = 180 - res;
            }
            else
            {
                Result = res + 180;
            }
            return Result - 180;
        }
        #endregion
        #region "Plane 처리"
        /// <summary>
        /// Plane descriptions stored by DrawXYZPlanes and read by InWhichPlane, PlanePoints,
        /// PlaneDataPoint and DrawPlaneGraidLine. DrawPlaneGraidLine reads isReverse from all
        /// three, so it needs DrawXYZPlanes to have stored non-null planes first.
        /// </summary>
        AxisPlane XPlane;
        AxisPlane YPlane;
        AxisPlane ZPlane;
        /// <summary>
        /// Stores the planes and draws the filled ones in two passes. The first pass covers planes
        /// whose camera coordinate, negated for a reversed plane, is at least zero; the second
        /// covers those where it is negative, so second-pass fills cover first-pass ones.
        /// </summary>
        public void DrawXYZPlanes(Graphics gr, AxisPlane ApX, AxisPlane ApY, AxisPlane ApZ)
        {
            XPlane = ApX;
            YPlane = ApY;
            ZPlane = ApZ;

            Graph3DVector CP = new Graph3DVector(CamPosition);
            if (ApX != null && ApX.isReverse) CP.X *= -1;
            if (ApY != null && ApY.isReverse) CP.Y *= -1;
            if (ApZ != null && ApZ.isReverse) CP.Z *= -1;
            if (ApX != null)
            {
                if (CP.X >= 0) DrawPlanes(gr, ApX);
            }
            if (ApY != null)
            {
                if (CP.Y >= 0) DrawPlanes(gr, ApY);
            }
            if (ApZ != null)
            {
                if (CP.Z >= 0) DrawPlanes(gr, ApZ);
            }
            if (ApX != null)
            {
                if (CP.X < 0) DrawPlanes(gr, ApX);
            }
            if (ApY != null)
            {
                if (CP.Y < 0) DrawPlanes(gr, ApY);
            }
            if (ApZ != null)
            {
                if (CP.Z < 0) DrawPlanes(gr, ApZ);
            }
        }
        public void DrawPlanes(Graphics gr, AxisPlane AP)
        {
            // Planes without fill are neither filled nor outlined.
            if (!AP.isPlaneFill) return;
            PointF X1 = new PointF(), X2 = new PointF(), X3 = new PointF(), X4 = new PointF();
            // XtY is the face normal to X, YtZ the face normal to Y, and ZtX the face normal to Z.
            // isReverse moves the face from the minimum to the maximum side of that axis. The quad
            // is filled and then outlined with the plane's edge width and colour.
            switch (AP.AxiesType)
            {
                case Graph3DPlaneDirect.XtY:
                    if (!AP.isReverse)
                    {
                        X1 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
                        X2 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
                        X3 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
                        X4 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
                    }
                    else
                    {
                        X1 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
                        X2 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
                        X3 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
                        X4 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
                    }
                    break;
                case Graph3DPlaneDirect.YtZ:
                    if (!AP.isReverse)
                    {
                        X1 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
                        X2 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
                        X3 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
                        X4 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
                    }
                    else
                    {
                        X1 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
                        X2 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
                        X3 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
                        X4 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
                    }
                    break;
                case Graph3DPlaneDirect.ZtX:
                    if (!AP.isReverse)
                    {
                        X1 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
                        X2 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
                        X3 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
                        X4 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
                    }
                    else
                    {
                        X1 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
                        X2 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
                        X3 = Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
                        X4 = Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
                    }
                    break;
            }
            DrawPolygon(gr, AP.PlaneFillColor, X1, X2, X3, X4, AP.EdgeWidth, AP.EdgeColor);
        }
        public void DrawPlaneGridLine(Graphics gr, AxisPlaneRuller APR)
        {
            // A is the number of large intervals (LargeRullerCount - 1) and B the number of small
            // intervals inside each (SmallRullerCount + 1); both branches set the same values.
            // With a fixed range, the interval width is RangeValue and A becomes the number of
            // such intervals needed to cover the axis, rounded up.
            int A = 0, B = 0; //눈금 개수
            if(APR.isRangeFix)
            {
                A = APR.LargeRullerCount - 1;
                B = APR.SmallRullerCount + 1;
                
            }
            else
            {
                A = APR.LargeRullerCount - 1;
                B = APR.SmallRullerCount + 1;
            }
            // Cases by face and line direction: X1 draws lines parallel to Y stepping along X on a
            // Z face; X2 parallel to X stepping along Y on a Z face; Y1 parallel to Z stepping
            // along X on a Y face; Y2 parallel to X stepping along Z on a Y face; Z1 parallel to Z
            // stepping along Y on an X face; Z2 parallel to Y stepping along Z on an X face.
            // isReverse selects the maximum face.
            switch (APR.RullerType)
            {
                case Graph3DRullerTypes.X1:
                    float Linedataex = 0;
                    float Linewidthex =0f;
                    if(APR.isRangeFix)
                    {
                        Linewidthex = (float)APR.RangeValue;
                        A = (int)Math.Ceiling(Math.Abs(VirtXMax - VirtXmin) / Linewidthex);
                    }
                    else
                    {
                        Linewidthex = DeltaX / A;
                    }
                    var SmallDataex = Linewidthex / B;
                    var Zposx =0f;
                    
                    if (!APR.isReverse) Zposx = VirtZmin;
                    else Zposx = VirtZMax;

                    // Large lines are drawn at the inner boundaries 1 to A - 1; the two box edges
                    // come only from FirstGrid and LastGrid. Small lines fill each interval. With
                    // DeltaX 200, 5 large and 4 small: A 4, width 50, B 5, small step 10. Large
                    // lines fall at -50, 0 and 50, and small ones at -90 to -60, -40 to -10, and
                    // so on.
                    for (int i=1;i<=A;i++)
                    {
                        Linedataex = VirtXmin + i * Linewidthex;
                        if(i != A)  DrawLine(gr, new Graph3DVector(Linedataex, VirtYmin, Zposx), new Graph3DVector(Linedataex, VirtYMax, Zposx), APR.LargeRullerPen);
                        for(int j=1;j<B;j++)
                        {
                            Linedataex = VirtXmin + (i - 1) * Linewidthex + j * SmallDataex;
                            DrawLine(gr, new Graph3DVector(Linedataex, VirtYmin, Zposx), new Graph3DVector(Linedataex, VirtYMax, Zposx), APR.SmallRullerPen);
                        }
                    }
                    if(APR.FirstGrid) DrawLine(gr, new Graph3DVector(VirtXmin, VirtYmin, Zposx), new Graph3DVector(VirtXmin, VirtYMax, Zposx), APR.LargeRullerPen);
                    if (APR.LastGrid) DrawLine(gr, new Graph3DVector(VirtXMax, VirtYmin, Zposx), new Graph3DVector(VirtXMax, VirtYMax, Zposx), APR.LargeRullerPen);
                    break;
                case Graph3DRullerTypes.X2:
                    float Linedataey = 0;
                    float Linewidthey = 0f;
                    if (APR.isRangeFix)
                    {
                        Linewidthey = (float)APR.RangeValue;
                        A = (int)Math.Ceiling(Math.Abs(VirtYMax - VirtYmin) / Linewidthey);
                    }
                    else
                    {
                        Linewidthey = DeltaY / A;
                    }
                    var SmallDataey = Linewidthey / B;
                    var Zposy = 0f;
                    if (!APR.isReverse) Zposy = VirtZmin;
                    else Zposy = VirtZMax;
                    for (int i = 1; i <= A; i++)
                    {
                        Linedataey = VirtYmin + i * Linewidthey;
                        if (i != A) DrawLine(gr, new Graph3DVector(VirtXmin, Linedataey, Zposy), new Graph3DVector(VirtXMax, Linedataey, Zposy), APR.LargeRullerPen);
                        for (int j = 1; j < B; j++)
                        {
                            Linedataey = VirtYmin + (i - 1) * Linewidthey + j * SmallDataey;
                            DrawLine(gr, new Graph3DVector(VirtXmin, Linedataey, Zposy), new Graph3DVector(VirtXMax, Linedataey, Zposy), APR.SmallRullerPen);
                        }
                    }
                    if (APR.FirstGrid) DrawLine(gr, new Graph3DVector(VirtXmin, VirtYmin, Zposy), new Graph3DVector(VirtXMax, VirtYmin, Zposy), APR.LargeRullerPen);
                    if (APR.LastGrid) DrawLine(gr, new Graph3DVector(VirtXmin, VirtYMax, Zposy), new Graph3DVector(VirtXMax, VirtYMax, Zposy), APR.LargeRullerPen);
                    break;
                case Graph3DRullerTypes.Y1:
                    float Linedataex1 = 0;
                    float Linewidthex1 = 0f;
                    if (APR.isRangeFix)
                    {
                        Linewidthex1 = (float)APR.RangeValue;
                        A = (int)Math.Ceiling(Math.Abs(VirtXMax - VirtXmin) / Linewidthex1);
                    }
                    else
                    {
                        Linewidthex1 = DeltaX / A;
                    }
                    var SmallDataex1 = Linewidthex1 / B;
                    var Yposx = 0f;

                    if (!APR.isReverse) Yposx = VirtYmin;
                    else Yposx = VirtYMax;

                    for (int i = 1; i <= A; i++)
                    {
                        Linedataex1 = VirtXmin + i * Linewidthex1;
                        if(i != A)  DrawLine(gr, new Graph3DVector(Linedataex1, Yposx, VirtZmin), new Graph3DVector(Linedataex1, Yposx, VirtZMax), APR.LargeRullerPen);
                        for (int j = 1; j < B; j++)
                        {
                            Linedataex1 = VirtXmin + (i - 1) * Linewidthex1 + j * SmallDataex1;
                            DrawLine(gr, new Graph3DVector(Linedataex1, Yposx, VirtZmin), new Graph3DVector(Linedataex1, Yposx, VirtZMax), APR.SmallRullerPen);
                        }

                    }
                    if (APR.FirstGrid) DrawLine(gr, new Graph3DVector(VirtXmin, Yposx, VirtZmin), new Graph3DVector(VirtXmin, Yposx, VirtZMax), APR.LargeRullerPen);
                    if (APR.LastGrid) DrawLine(gr, new Graph3DVector(VirtXMax, Yposx, VirtZmin), new Graph3DVector(VirtXMax, Yposx, VirtZMax), APR.LargeRullerPen);
                    break;
                case Graph3DRullerTypes.Y2:
                    float Linedataez = 0;
                    float Linewidthez = 0f;
                    if (APR.isRangeFix)
                    {
                        Linewidthez = (float)APR.RangeValue;
                        A = (int)Math.Ceiling(Math.Abs(VirtZMax - VirtZmin) / Linewidthez);
                    }
                    else
                    {
                        Linewidthez = DeltaZ / A;
                    }
                    var SmallDataez = Linewidthez / B;
                    var Yposz = 0f;
                    if (!APR.isReverse) Yposz = VirtYmin;
                    else Yposz = VirtYMax;
                    for (int i = 1; i <= A; i++)
                    {
                        Linedataez = VirtZmin + i * Linewidthez;
                        if (i != A) DrawLine(gr, new Graph3DVector(VirtXmin, Yposz, Linedataez), new Graph3DVector(VirtXMax, Yposz, Linedataez), APR.LargeRullerPen);
                        for (int j = 1; j < B; j++)
                        {
                            Linedataez = VirtZmin + (i - 1) * Linewidthez + j * SmallDataez;
                            DrawLine(gr, new Graph3DVector(VirtXmin, Yposz, Linedataez), new Graph3DVector(VirtXMax, Yposz, Linedataez), APR.SmallRullerPen);
                        }

                    }
                    if (APR.FirstGrid) DrawLine(gr, new Graph3DVector(VirtXmin, Yposz, VirtZmin), new Graph3DVector(VirtXMax, Yposz, VirtZmin), APR.LargeRullerPen);
                    if (APR.LastGrid) DrawLine(gr, new Graph3DVector(VirtXmin, Yposz, VirtZMax), new Graph3DVector(VirtXMax, Yposz, VirtZMax), APR.LargeRullerPen);
                    break;
                case Graph3DRullerTypes.Z1:
                    float Linedataex2 = 0;
                    float Linewidthex2 = 0f;
                    if (APR.isRangeFix)
                    {
                        Linewidthex2 = (float)APR.RangeValue;
                        A = (int)Math.Ceiling(Math.Abs(VirtYMax - VirtYmin) / Linewidthex2);
                    }
                    else
                    {
                        Linewidthex2 = DeltaY / A;
                    }
                    
                    var SmallDataex2 = Linewidthex2 / B;
                    var Xposx = 0f;

                    if (!APR.isReverse) Xposx = VirtXmin;
                    else Xposx = VirtXMax;

                    for (int i = 1; i <= A; i++)
                    {
                        Linedataex2 = VirtYmin + i * Linewidthex2;
                        if (i != A) DrawLine(gr, new Graph3DVector(Xposx, Linedataex2, VirtZmin), new Graph3DVector(Xposx, Linedataex2, VirtZMax), APR.LargeRullerPen);
                        for (int j = 1; j < B; j++)
                        {
                            Linedataex2 = VirtYmin + (i - 1) * Linewidthex2 + j * SmallDataex2;
                            DrawLine(gr, new Graph3DVector(Xposx, Linedataex2, VirtZmin), new Graph3DVector(Xposx, Linedataex2, VirtZMax), APR.SmallRullerPen);
                        }

                    }
                    if (APR.FirstGrid) DrawLine(gr, new Graph3DVector(Xposx, VirtYmin, VirtZmin), new Graph3DVector(Xposx, VirtYMax, VirtZmin), APR.LargeRullerPen);
                    if (APR.LastGrid) DrawLine(gr, new Graph3DVector(Xposx, VirtYmin, VirtZMax), new Graph3DVector(Xposx, VirtYMax, VirtZMax), APR.LargeRullerPen);
                    break;
                case Graph3DRullerTypes.Z2:
                    float Linedataez2 = 0;
                    float Linewidthez2 = 0f;
                    if (APR.isRangeFix)
                    {
                        Linewidthez2 = (float)APR.RangeValue;
                        A = (int)Math.Ceiling(Math.Abs(VirtZMax - VirtZmin) / Linewidthez2);
                    }
                    else
                    {
                        Linewidthez2 = DeltaZ / A;
                    }
                    var SmallDataez2 = Linewidthez2 / B;
                    var Xposz = 0f;
                    if (!APR.isReverse) Xposz = VirtXmin;
                    else Xposz = VirtXMax;
                    for (int i = 1; i <= A; i++)
                    {
                        Linedataez2 = VirtZmin + i * Linewidthez2;
                        if (i != A) DrawLine(gr, new Graph3DVector(Xposz, VirtYmin, Linedataez2), new Graph3DVector(Xposz, VirtYMax, Linedataez2), APR.LargeRullerPen);
                        for (int j = 1; j < B; j++)
                        {
                            Linedataez2 = VirtZmin + (i - 1) * Linewidthez2 + j * SmallDataez2;
                            DrawLine(gr, new Graph3DVector(Xposz, VirtYmin, Linedataez2), new Graph3DVector(Xposz, VirtYMax, Linedataez2), APR.SmallRullerPen);
                        }

                    }
                    if (APR.FirstGrid) DrawLine(gr, new Graph3DVector(Xposz, VirtYmin, VirtZmin), new Graph3DVector(Xposz, VirtYMax, VirtZmin), APR.LargeRullerPen);
                    if (APR.LastGrid) DrawLine(gr, new Graph3DVector(Xposz, VirtYmin, VirtZMax), new Graph3DVector(Xposz, VirtYMax, VirtZMax), APR.LargeRullerPen);
                    break;
            }
        }
        /// <summary>
        /// Draws the six rulers in the order ZtY, YtZ, XtZ, ZtX, XtY, YtX; lines drawn later paint
        /// over earlier ones.
        /// </summary>
        public void DrawPlaneGraidLineTotal(Graphics gr, AxisPlaneRuller XtY, AxisPlaneRuller XtZ, AxisPlaneRuller YtZ, AxisPlaneRuller YtX, AxisPlaneRuller ZtX, AxisPlaneRuller ZtY)
        {
            DrawPlaneGridLine(gr, ZtY);
            DrawPlaneGridLine(gr, YtZ);
            DrawPlaneGridLine(gr, XtZ);
            DrawPlaneGridLine(gr, ZtX);
            DrawPlaneGridLine(gr, XtY);
            DrawPlaneGridLine(gr, YtX);
        }
        public void DrawPlaneGraidLine(Graphics gr, int LargeRullerCount, int SmallRullerCount, Pen LargeRullerPen, Pen SmallRullerPen)
        {
            // Builds one ruler per face direction with shared counts and pens. The two rulers on Z
            // faces take ZPlane's reverse flag, those on Y faces YPlane's, and those on X faces
            // XPlane's, so the grid sits on the same faces as the filled planes.
            AxisPlaneRuller XtYP = new AxisPlaneRuller();
            AxisPlaneRuller XtZP = new AxisPlaneRuller();
            AxisPlaneRuller YtZP = new AxisPlaneRuller();
            AxisPlaneRuller YtXP = new AxisPlaneRuller();
            AxisPlaneRuller ZtXP = new AxisPlaneRuller();
            AxisPlaneRuller ZtYP = new AxisPlaneRuller();

            XtYP.RullerType = Graph3DRullerTypes.X1;
            ZtXP.RullerType = Graph3DRullerTypes.X2;
            XtYP.isReverse = ZPlane.isReverse;
            XtYP.LargeRullerCount = LargeRullerCount;
            XtYP.SmallRullerCount = SmallRullerCount;
            XtYP.LargeRullerPen = LargeRullerPen;
            XtYP.SmallRullerPen = SmallRullerPen;
            ZtXP.isReverse = ZPlane.isReverse;
            ZtXP.LargeRullerCount = LargeRullerCount;
            ZtXP.SmallRullerCount = SmallRullerCount;
            ZtXP.LargeRullerPen = LargeRullerPen;
            ZtXP.SmallRullerPen = SmallRullerPen;

            YtZP.RullerType = Graph3DRullerTypes.Y2;
            XtZP.RullerType = Graph3DRullerTypes.Y1;
            YtZP.isReverse = YPlane.isReverse;
            YtZP.LargeRullerCount = LargeRullerCount;
            YtZP.SmallRullerCount = SmallRullerCount;
            YtZP.LargeRullerPen = LargeRullerPen;
            YtZP.SmallRullerPen = SmallRullerPen;
            XtZP.isReverse = YPlane.isReverse;
            XtZP.LargeRullerCount = LargeRullerCount;
            XtZP.SmallRullerCount = SmallRullerCount;
            XtZP.LargeRullerPen = LargeRullerPen;
            XtZP.SmallRullerPen = SmallRullerPen;

            ZtYP.RullerType = Graph3DRullerTypes.Z1;
            YtXP.RullerType = Graph3DRullerTypes.Z2;
            ZtYP.isReverse = XPlane.isReverse;
            ZtYP.LargeRullerCount = LargeRullerCount;
            ZtYP.SmallRullerCount = SmallRullerCount;
            ZtYP.LargeRullerPen = LargeRullerPen;
            ZtYP.SmallRullerPen = SmallRullerPen;
            YtXP.isReverse = XPlane.isReverse;
            YtXP.LargeRullerCount = LargeRullerCount;
            YtXP.SmallRullerCount = SmallRullerCount;
            YtXP.LargeRullerPen = LargeRullerPen;
            YtXP.SmallRullerPen = SmallRullerPen;

            // Arguments bind by position, not by the matching local names: YtXP goes to XtY, ZtYP
            // to XtZ, XtZP to YtZ, YtZP to YtX, XtYP to ZtX and ZtXP to ZtY.
            DrawPlaneGraidLineTotal(gr, YtXP, ZtYP, XtZP, YtZP, XtYP, ZtXP);

        }

        #endregion
        #region "Axis 처리"
        /// <summary>
        /// Draw Axis Graph Window Edge Small Axis
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="A"></param>
        public void DrawAxis(Graphics gr, Brush Color, Graph3DAxies A, string Title,RullerTextInfo3D TextInfo, float AxisOffSet = 10f)
        {
            // Each axis line starts at the box's minimum corner and runs along its own axis to the
            // maximum. The title sits AxisOffSet virtual units past the end, along the same axis.
            Graph3DVector Start = new Graph3DVector(), End = new Graph3DVector(),Font = new Graph3DVector();
            switch (A)
            {
                case Graph3DAxies.X:
                    Start = new Graph3DVector(VirtXmin, VirtYmin, VirtZmin);
                    End = new Graph3DVector(VirtXMax, VirtYmin, VirtZmin);
                    Font = new Graph3DVector(VirtXMax + AxisOffSet, VirtYmin, VirtZmin);
                    break;
                case Graph3DAxies.Y:
                    Start = new Graph3DVector(VirtXmin, VirtYmin, VirtZmin);
                    End = new Graph3DVector(VirtXmin, VirtYMax, VirtZmin);
                    Font = new Graph3DVector(VirtXmin, VirtYMax + AxisOffSet, VirtZmin);
                    break;
                case Graph3DAxies.Z:
                    Start = new Graph3DVector(VirtXmin, VirtYmin, VirtZmin);
                    End = new Graph3DVector(VirtXmin, VirtYmin, VirtZMax);
                    Font = new Graph3DVector(VirtXmin, VirtYmin, VirtZMax + AxisOffSet);
                    break;
            }
            DrawLine(gr, Start, End,Color,1);
            // A null or empty title draws only the line.
            if (Title == null) return;
            if (Title.Length == 0) return;
            DrawText(gr, Title, TextInfo.FontSize, TextInfo.FontName, TextInfo.FontColor, Font);
        }
        /// <summary>
        /// Read Data and Display 1 Unit Length
        /// </summary>
        /// <param name="DataUnit">Graph Axis Data</param>
        /// <param name="Type">X,Y,Z Axis Select</param>
        public double DrawAxisRullerUnit(double DataUnit, Graph3DAxies Type)
        {
            // Virtual length of one data unit along an axis, measured as the distance between the
            // images of 0 and DataUnit, which is |Delta * DataUnit / DeltaV|. With an X length of
            // 200, values 0 to 10 and DataUnit 1, the result is 20.
            double Result = 0;
            Graph3DVector VF = new Graph3DVector(0, 0, 0);
            Graph3DVector VE = new Graph3DVector();
            switch (Type)
            {
                case Graph3DAxies.X:
                    VE = new Graph3DVector(DataUnit, 0, 0);
                    break;
                case Graph3DAxies.Y:
                    VE = new Graph3DVector(0, DataUnit, 0);
                    break;
                case Graph3DAxies.Z:
                    VE = new Graph3DVector(0, 0, DataUnit);
                    break;
            }
            Graph3DVector VF1 = ValueTransPoint(VF);
            Graph3DVector VE1 = ValueTransPoint(VE);
            switch (Type)
            {
                case Graph3DAxies.X:
                    Result = Math.Abs(VE1.X - VF1.X);
                    break;
                case Graph3DAxies.Y:
                    Result = Math.Abs(VE1.Y - VF1.Y);
                    break;
                case Graph3DAxies.Z:
                    Result = Math.Abs(VE1.Z - VF1.Z);
                    break;
            }
            return Result;
        }
        /// <summary>
        /// 눈금 자 텍스트 표시
        /// </summary>
        /// <param name="DrawData">눈금자 정보</param>
        /// <param name="DataValue">눈금 값 정보</param>
        /// <param name="Datas">좌표 정보</param>
        public void DrawAxisRullerText(Graphics gr, RullerDrawInfo3D DrawData, RulerTypesGDI DataValue, List<Graph3DVector> Datas, bool isReverse = false)
        {
            // Datas are the tick positions returned by DrawAxisRuller, which places a large tick
            // at index 0 and at every (SmallRuller.RullerCount + 1)th index after it, so each
            // label index matches a tick index. A null or empty list draws nothing.
            if (Datas == null) return;
            if (Datas.Count == 0) return;
            // Same tick count as RullerOneUnit: L + (L - 1) * S.
            int TotalNumber = (DrawData.LargeRuller.RullerCount) + (DrawData.LargeRuller.RullerCount - 1) * DrawData.SmallRuller.RullerCount;
            double UnitData = 0;
            DateTime Process = DateTime.Now;
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.VALUE:
                    break;
                case RullerDisplayTypes.DATE:
                    UnitData = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (TotalNumber - 1);
                    Process = DataValue.MINDATETIME;
                    break;
            }

            string TextView = "";
            // List.Reverse reorders the caller's list in place. The labels then run from the other
            // end, and the list stays reversed after the call.
            if (isReverse) Datas.Reverse();
            if (!DataValue.isRangeFix)
            {
                for (int i = 0; i < Datas.Count; i++)
                {
                    Graph3DVector D = Datas[i];
                    switch (DataValue.RullerDisplayType)
                    {
                        case RullerDisplayTypes.VALUE:
                            // Evenly spaced value for tick i. Range 0 to 100 with 21 ticks gives 5
                            // per tick, so i = 5 reads 25 and falls on a large tick when
                            // SmallRuller.RullerCount is 4.
                            TextView = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (TotalNumber - 1) * i)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                            break;
                        case RullerDisplayTypes.DATE:
                            TextView = Process.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            break;
                        case RullerDisplayTypes.TEXT:
                            // TEXT labels are indexed by tick, so TextValues needs at least as
                            // many entries as Datas.
                            TextView = DataValue.TextValues[i];
                            break;
                    }
                    if (i % (DrawData.SmallRuller.RullerCount + 1) == 0)
                    {
                        DrawRullerText(gr, TextView, D, DrawData.LargeRuller);
                    }
                    else
                    {
                        if (DrawData.SmallRuller.RullerShow) DrawRullerText(gr, TextView, D, DrawData.SmallRuller);
                    }
                    // Dates advance by one tick step after each label.
                    if (DataValue.RullerDisplayType == RullerDisplayTypes.DATE) Process = Process.AddTicks((long)UnitData);
                }
            }
            else
            {
                // Fixed-range labels: large ticks read MINVALUE + FixIndex * RangeValue, and small
                // ticks count up from the last large value in steps of fx. RangeValue 10 with 4
                // small ticks gives fx 2 and the sequence 0, 2, 4, 6, 8, 10, 12, and so on.
                int FixIndex = 0;
                int ExtCount = 0;
                // One large step split into small count + 1 parts.
                float fx = (float)(DataValue.RangeValue / (DrawData.SmallRuller.RullerCount + 1));
                for (int i = 0; i < Datas.Count; i++)
                {
                    Graph3DVector D = Datas[i];

                    if (i % (DrawData.SmallRuller.RullerCount + 1) == 0)
                    {
                        switch (DataValue.RullerDisplayType)
                        {
                            case RullerDisplayTypes.VALUE:
                                ExtCount = 0;
                                TextView = (DataValue.MINVALUE + FixIndex * DataValue.RangeValue).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                FixIndex++;
                                break;
                            case RullerDisplayTypes.DATE:
                                TextView = Process.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                break;
                            case RullerDisplayTypes.TEXT:
                                TextView = DataValue.TextValues[i];
                                break;
                        }
                        DrawRullerText(gr, TextView, D, DrawData.LargeRuller);
                    }
                    else
                    {
                        if (DrawData.SmallRuller.RullerShow)
                        {

                            // FixIndex was already advanced past the last large tick, so the small
                            // ticks count from FixIndex - 1.
                            double Sdata = DataValue.MINVALUE + ((FixIndex - 1) * DataValue.RangeValue);
                            ExtCount++;
                            Sdata += ExtCount * fx;
                            TextView = Sdata.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            DrawRullerText(gr, TextView, D, DrawData.SmallRuller);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Draws one tick mark through Vector, perpendicular to the ruler axis. For X, direct 1
        /// runs along Y and direct 2 along Z; for Y, along Z and X; for Z, along X and Y. Both
        /// centres the tick on the point, Left extends it toward the negative side and Right toward
        /// the positive side. Any other type draws nothing.
        /// </summary>
        private void CoreRullerDrawLine(Graphics g, Graph3DRullerDirects Type, Graph3DVector Vector, float RullerLen,float RullerLenHalf, 
            Brush ValueColor, Graph3DAxies DrawDirect, bool isDirect1, float Thickness)
        {
            switch (DrawDirect)
            {
                case Graph3DAxies.X:
                    if (isDirect1)
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.Both:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y - RullerLenHalf , Vector.Z), new Graph3DVector(Vector.X , Vector.Y + RullerLenHalf , Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Left:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y , Vector.Z), new Graph3DVector(Vector.X , Vector.Y - RullerLen, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Right:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y , Vector.Z), new Graph3DVector(Vector.X , Vector.Y + RullerLen, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    else
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.Both:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y , Vector.Z - RullerLenHalf), new Graph3DVector(Vector.X , Vector.Y , Vector.Z + RullerLenHalf), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Left:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y , Vector.Z - RullerLen), new Graph3DVector(Vector.X , Vector.Y , Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Right:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y , Vector.Z + RullerLen), new Graph3DVector(Vector.X , Vector.Y , Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    break;
                case Graph3DAxies.Y:
                    if (isDirect1)
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.Both:
                                DrawLine(g, new Graph3DVector(Vector.X, Vector.Y, Vector.Z - RullerLenHalf), new Graph3DVector(Vector.X, Vector.Y, Vector.Z + RullerLenHalf), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Left:
                                DrawLine(g, new Graph3DVector(Vector.X, Vector.Y, Vector.Z - RullerLen), new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Right:
                                DrawLine(g, new Graph3DVector(Vector.X, Vector.Y, Vector.Z + RullerLen), new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    else
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.Both:
                                DrawLine(g, new Graph3DVector(Vector.X - RullerLenHalf, Vector.Y, Vector.Z), new Graph3DVector(Vector.X + RullerLenHalf, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Left:
                                DrawLine(g, new Graph3DVector(Vector.X - RullerLen, Vector.Y, Vector.Z), new Graph3DVector(Vector.X , Vector.Y , Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Right:
                                DrawLine(g, new Graph3DVector(Vector.X + RullerLen, Vector.Y, Vector.Z ), new Graph3DVector(Vector.X , Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    break;
                case Graph3DAxies.Z:
                    if (isDirect1)
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.Both:
                                DrawLine(g, new Graph3DVector(Vector.X + RullerLenHalf, Vector.Y, Vector.Z), new Graph3DVector(Vector.X - RullerLenHalf, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Left:
                                DrawLine(g, new Graph3DVector(Vector.X - RullerLen, Vector.Y, Vector.Z), new Graph3DVector(Vector.X , Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Right:
                                DrawLine(g, new Graph3DVector(Vector.X + RullerLen, Vector.Y, Vector.Z), new Graph3DVector(Vector.X , Vector.Y , Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    else
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.Both:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y + RullerLenHalf, Vector.Z), new Graph3DVector(Vector.X , Vector.Y - RullerLenHalf, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Left:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y - RullerLen, Vector.Z), new Graph3DVector(Vector.X , Vector.Y , Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.Right:
                                DrawLine(g, new Graph3DVector(Vector.X , Vector.Y + RullerLen, Vector.Z), new Graph3DVector(Vector.X , Vector.Y , Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    break;
                case Graph3DAxies.None:
                    break;
            }
        }
        /// <summary>
        /// Places tick marks along one axis and returns their positions in drawing order. Start and
        /// End are offsets from the box's minimum corner, so (0,0,0) to (DeltaX,0,0) runs along the
        /// bottom X edge. The step DRL is the axis length divided by LargeRullerCount - 1, or
        /// RangeValue for a fixed range.
        /// </summary>
        public List<Graph3DVector> DrawAxisRuller(Graphics g, Graph3DVector Start, Graph3DVector End, RullerDrawInfo3D Dinfo, Graph3DAxies DrawDirect = Graph3DAxies.X)
        {
            List<Graph3DVector> RullerList = new List<Graph3DVector>();
            var LargeCount = Dinfo.LargeRuller.RullerCount - 1; //눈금 개수
            var SmallCount = Dinfo.SmallRuller.RullerCount + 1; //세부 눈금 개수
            float LargeLen = Dinfo.LargeRuller.RullerLen; //눈금 길이
            float LargeLenHalf = LargeLen / 2;
            float SmallLen = Dinfo.SmallRuller.RullerLen; //눈금 길이
            float SmallLenHalf = SmallLen / 2;
            float LargeThickness = Dinfo.LargeRuller.Thickness;
            float SmallThickness = Dinfo.SmallRuller.Thickness;
            // Base point of the ruler: the smaller of Start and End on each axis, shifted by the
            // box's minimum corner.
            float Minx = (float)Math.Min(Start.X, End.X) + VirtXmin;
            float Miny = (float)Math.Min(Start.Y, End.Y) + VirtYmin;
            float Minz = (float)Math.Min(Start.Z, End.Z) + VirtZmin;
            float Maxx = (float)Math.Max(Start.X, End.X) + VirtXMax;
            float Maxy = (float)Math.Max(Start.Y, End.Y) + VirtYMax;
            float Maxz = (float)Math.Max(Start.Z, End.Z) + VirtZMax;

            Brush LargeColor = Dinfo.LargeRuller.RullerColor;
            Brush SmallColor = Dinfo.SmallRuller.RullerColor;

            var DRL = 0f;
            if(!Dinfo.isRangeFix)
            {
                switch (DrawDirect)
                {
                    case Graph3DAxies.X:
                        DRL = (float)Math.Abs(End.X - Start.X) / LargeCount;
                        break;
                    case Graph3DAxies.Y:
                        DRL = (float)Math.Abs(End.Y - Start.Y) / LargeCount;
                        break;
                    case Graph3DAxies.Z:
                        DRL = (float)Math.Abs(End.Z - Start.Z) / LargeCount;
                        break;
                }
            }
            else
            {
                DRL = (float)Dinfo.RangeValue;
            }
            

            // A zero step, for example from equal Start and End, returns an empty list without
            // drawing.
            if (DRL == 0) return RullerList;
            if(!Dinfo.isRangeFix)
            {
                float Pos = 0;

                // For each large tick after the first, the small ticks before it are added first,
                // so the list runs large, small ticks, large. With length 200, 5 large and 4
                // small: DRL 50 and small step 10, giving positions -100, -90, -80, -70, -60, -50
                // and so on up to 100, 21 entries in all.
                for (int i = 0; i <= LargeCount; i++)
                {
                    if (i != 0)
                    {
                        float SDRL = DRL / SmallCount;
                        for (int j = 1; j < SmallCount; j++)
                        {
                            Graph3DVector SDLM = new Graph3DVector();
                            switch (DrawDirect)
                            {
                                case Graph3DAxies.X:
                                    Pos = Minx + (i - 1) * DRL + j * SDRL;
                                    SDLM = new Graph3DVector(Pos, Miny, Minz);
                                    break;
                                case Graph3DAxies.Y:
                                    Pos = Miny + (i - 1) * DRL + j * SDRL;
                                    SDLM = new Graph3DVector(Minx, Pos, Minz);
                                    break;
                                case Graph3DAxies.Z:
                                    Pos = Minz + (i - 1) * DRL + j * SDRL;
                                    SDLM = new Graph3DVector(Minx, Miny, Pos);
                                    break;
                            }
                            RullerList.Add(SDLM);
                            // Positions are recorded even when the tick is hidden, so the label
                            // pass still receives each position.
                            if (Dinfo.SmallRuller.RullerShow)
                            {
                                CoreRullerDrawLine(g, Dinfo.SmallRuller.RullerDirect1, SDLM, SmallLen, SmallLenHalf, SmallColor, DrawDirect, true, SmallThickness);
                                CoreRullerDrawLine(g, Dinfo.SmallRuller.RullerDirect2, SDLM, SmallLen, SmallLenHalf, SmallColor, DrawDirect, false, SmallThickness);
                            }
                        }
                    }
                    Graph3DVector LDLM = new Graph3DVector();
                    switch (DrawDirect)
                    {
                        case Graph3DAxies.X:
                            Pos = Minx + i * DRL;
                            LDLM = new Graph3DVector(Pos, Miny, Minz);
                            break;
                        case Graph3DAxies.Y:
                            Pos = Miny + i * DRL;
                            LDLM = new Graph3DVector(Minx, Pos, Minz);
                            break;
                        case Graph3DAxies.Z:
                            Pos = Minz + i * DRL;
                            LDLM = new Graph3DVector(Minx, Miny, Pos);
                            break;
                    }
                    RullerList.Add(LDLM);
                    if (Dinfo.LargeRuller.RullerShow)
                    {

                        CoreRullerDrawLine(g, Dinfo.LargeRuller.RullerDirect1, LDLM, LargeLen, LargeLenHalf, LargeColor, DrawDirect, true, LargeThickness);
                        CoreRullerDrawLine(g, Dinfo.LargeRuller.RullerDirect2, LDLM, LargeLen, LargeLenHalf, LargeColor, DrawDirect, false, LargeThickness);
                    }
                }
            }
            else
            {
                float Pos = 0;
                int ExtCount = 0;
                switch (DrawDirect)
                {
                    case Graph3DAxies.X:
                        // Fixed range: as many steps as are needed to reach the axis end, rounded
                        // up. Ticks past the box maximum are skipped below.
                        ExtCount = (int)Math.Ceiling((float)Math.Abs(End.X - Start.X) / Dinfo.RangeValue);
                        break;
                    case Graph3DAxies.Y:
                        ExtCount = (int)Math.Ceiling((float)Math.Abs(End.Y - Start.Y) / Dinfo.RangeValue);
                        break;
                    case Graph3DAxies.Z:
                        ExtCount = (int)Math.Ceiling((float)Math.Abs(End.Z - Start.Z) / Dinfo.RangeValue);
                        break;
                }
                for (int i = 0; i <= ExtCount; i++)
                {
                    if (i != 0)
                    {
                        float SDRL = DRL / SmallCount;
                        for (int j = 1; j < SmallCount; j++)
                        {
                            Graph3DVector SDLM = new Graph3DVector();
                            switch (DrawDirect)
                            {
                                case Graph3DAxies.X:
                                    Pos = Minx + (i - 1) * DRL + j * SDRL;
                                    // A continue inside the switch moves to the next loop
                                    // iteration, so a tick beyond the box is neither recorded nor
                                    // drawn.
                                    if (VirtXMax < Pos) continue;
                                    SDLM = new Graph3DVector(Pos, Miny, Minz);
                                    break;
                                case Graph3DAxies.Y:
                                    Pos = Miny + (i - 1) * DRL + j * SDRL;
                                    if (VirtYMax < Pos) continue;
                                    SDLM = new Graph3DVector(Minx, Pos, Minz);
                                    break;
                                case Graph3DAxies.Z:
                                    Pos = Minz + (i - 1) * DRL + j * SDRL;
                                    if (VirtZMax < Pos) continue;
                                    SDLM = new Graph3DVector(Minx, Miny, Pos);
                                    break;
                            }
                            RullerList.Add(SDLM);
                            if (Dinfo.SmallRuller.RullerShow)
                            {
                                CoreRullerDrawLine(g, Dinfo.SmallRuller.RullerDirect1, SDLM, SmallLen, SmallLenHalf, SmallColor, DrawDirect, true, SmallThickness);
                                CoreRullerDrawLine(g, Dinfo.SmallRuller.RullerDirect2, SDLM, SmallLen, SmallLenHalf, SmallColor, DrawDirect, false, SmallThickness);
                            }
                        }
                    }
                    Graph3DVector LDLM = new Graph3DVector();
                    switch (DrawDirect)
                    {
                        case Graph3DAxies.X:
                            Pos = Minx + i * DRL;
                            if (VirtXMax < Pos) continue;
                            LDLM = new Graph3DVector(Pos, Miny, Minz);
                            break;
                        case Graph3DAxies.Y:
                            Pos = Miny + i * DRL;
                            if (VirtYMax < Pos) continue;
                            LDLM = new Graph3DVector(Minx, Pos, Minz);
                            break;
                        case Graph3DAxies.Z:
                            Pos = Minz + i * DRL;
                            if (VirtZMax < Pos) continue;
                            LDLM = new Graph3DVector(Minx, Miny, Pos);
                            break;
                    }
                    RullerList.Add(LDLM);
                    if (Dinfo.LargeRuller.RullerShow)
                    {

                        CoreRullerDrawLine(g, Dinfo.LargeRuller.RullerDirect1, LDLM, LargeLen, LargeLenHalf, LargeColor, DrawDirect, true, LargeThickness);
                        CoreRullerDrawLine(g, Dinfo.LargeRuller.RullerDirect2, LDLM, LargeLen, LargeLenHalf, LargeColor, DrawDirect, false, LargeThickness);
                    }
                }
            }
           
            return RullerList;
        }
        #endregion
       
        #region "Graph Model Object"
        #region "데이터 출력 물체 그리기"
        #region "LinePlot"
        /// <summary>
        /// 막대 그래프
        /// </summary>
        /// <param name="Values">데이터</param>
        /// <param name="gr">DrawPoint</param>
        /// <param name="DrawPen">펜</param>
        /// <param name="XReverse">X축 반전</param>
        /// <param name="YReverse">Y축 반전</param>
        /// <param name="ZReverse">Z축 반전</param>
        public void DrawLineBars(List<DataPoint3Ds> Values, Graphics gr, Pen DrawPen, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Each in-range data point becomes a vertical line from its Y value to the baseline,
            // which is ValYmin, or ValYMax when Y is reversed. Rows outside the Z range and points
            // outside the X range are skipped. A Y beyond the far limit is clamped to it, and one
            // beyond the baseline skips the bar.
            Graph3DVector Start3D = new Graph3DVector();
            Graph3DVector End3D = new Graph3DVector();
            for (int i = 0; i < Values.Count; i++)
            {
                var TP = Values[i];
                if (ValZmin <= TP.ZData && ValZMax >= TP.ZData)
                {

                }
                else continue;
                for (int k = 0; k < TP.ValueDatas.Count; k++)
                {
                    var TPD = TP.ValueDatas[k];
                    if (ValXmin <= TPD.XData && ValXMax >= TPD.XData)
                    {

                    }
                    else continue;
                    // Start3D and End3D are reused for every bar; all three fields are overwritten
                    // before each projection.
                    Start3D.X = TPD.XData;
                    if (!YReverse)
                    {
                        if (ValYMax < TPD.YData) Start3D.Y = ValYMax;
                        else Start3D.Y = TPD.YData;
                        if (ValYmin > TPD.YData) continue;
                    }
                    else
                    {
                        if (ValYmin > TPD.YData) Start3D.Y = ValYmin;
                        else Start3D.Y = TPD.YData;
                        if (ValYMax < TPD.YData) continue;
                    }
                    Start3D.Z = TP.ZData;
                    PointF Start = ValueDataTransPointF(Start3D, XReverse, YReverse, ZReverse);
                    End3D.X = TPD.XData;
                    if (!YReverse)
                    {
                        End3D.Y = ValYmin;
                    }
                    else
                    {
                        End3D.Y = ValYMax;
                    }

                    End3D.Z = TP.ZData;
                    PointF End = ValueDataTransPointF(End3D, XReverse, YReverse, ZReverse);
                    gr.DrawLine(DrawPen, Start, End);
                }
            }


        }
        /// <summary>
        /// 라인 그래프
        /// </summary>
        /// <param name="Values">데이터</param>
        /// <param name="gr">DrawPoint</param>
        /// <param name="DrawPen">펜</param>
        /// <param name="XReverse">X축 반전</param>
        /// <param name="YReverse">Y축 반전</param>
        /// <param name="ZReverse">Z축 반전</param>
        public void DrawLines(List<DataPoint3Ds> Values, Graphics gr, Pen DrawPen, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Draws a segment between each pair of neighbouring points in a row. A pair is skipped
            // when either X is out of range or both Y values lie beyond the same Y limit.
            for (int i = 0; i < Values.Count; i++)
            {
                var TP = Values[i];
                if (ValZmin <= TP.ZData && ValZMax >= TP.ZData)
                {

                }
                else continue;
                for (int k = 0; k < TP.ValueDatas.Count; k++)
                {
                    // The last point has no right neighbour, so the loop stops there.
                    if (k == TP.ValueDatas.Count - 1)
                    {
                        break;
                    }
                    var TPL = TP.ValueDatas[k];
                    var TPR = TP.ValueDatas[k + 1];
                    if (ValXmin <= TPL.XData && ValXMax >= TPL.XData)
                    {

                    }
                    else continue;
                    if (ValXmin <= TPR.XData && ValXMax >= TPR.XData)
                    {

                    }
                    else continue;

                    float Llen = TPL.YData;
                    float Rlen = TPR.YData;

                    float LDLrx = TPL.XData;
                    float Rpox = TPR.XData;

                    // lx1 and lx2 hold the start and end Y, and lx3 and ly3 the start and end X.
                    // An end outside the Y range is moved along the segment to where it crosses
                    // the limit.
                    float lx1 = Llen, lx2 = Rlen, lx3 = LDLrx, ly3 = Rpox;
                    if (ValYMax < TPL.YData)
                    {
                        if (ValYMax < TPR.YData) continue;
                        // Linear interpolation of X at the crossing. With ValYMax 10, left point
                        // (0, 15) and right point (10, 5): (10 - 15) * (10 - 0) / (5 - 15) + 0 =
                        // 5, so the segment starts at (5, 10).
                        lx3 = (ValYMax - Llen) * (Rpox - LDLrx) / (Rlen - Llen) + LDLrx;
                        lx1 = ValYMax;
                    }
                    else if (ValYmin > TPL.YData)
                    {
                        if (ValYmin > TPR.YData) continue;
                        lx3 = (ValYmin - Llen) * (Rpox - LDLrx) / (Rlen - Llen) + LDLrx;
                        lx1 = ValYmin;
                    }
                    if (ValYMax < TPR.YData)
                    {
                        ly3 = (ValYMax - Llen) * (Rpox - LDLrx) / (Rlen - Llen) + LDLrx;
                        lx2 = ValYMax;
                    }
                    else if (ValYmin > TPR.YData)
                    {
                        ly3 = (ValYmin - Llen) * (Rpox - LDLrx) / (Rlen - Llen) + LDLrx;
                        lx2 = ValYmin;
                    }
                    PointF StartPoint = ValueDataTransPointF(new Graph3DVector(lx3, lx1, TP.ZData), XReverse, YReverse, ZReverse);
                    PointF EndPoint = ValueDataTransPointF(new Graph3DVector(ly3, lx2, TP.ZData), XReverse, YReverse, ZReverse);
                    gr.DrawLine(DrawPen, StartPoint, EndPoint);
                }
            }
        }
        #endregion
        #region "ColorMap Pseudo Color"
        /// <summary>
        /// 가상색 계산함수
        /// </summary>
        public System.Drawing.Color PseudoColor(double k)
        {
            // Maps 0 to 1 onto a blue, cyan, green, yellow, red ramp in four equal bands, each
            // moving one channel linearly; inputs outside the range are clamped. k = 0.6 lies in
            // the third band: red 4 * 0.1 = 0.4, green 1, blue 0, giving (102, 255, 0).
            if (k < 0) k = 0;
            if (k > 1) k = 1;

            double t = 0.0;
            double red, green = 0, blue = 0;
            red = t;
            green = t;
            blue = t;



            if (k < 0.25)             // 0 <= k < 0.25
            {
                red = 0;
                green = 4 * k;
                blue = 1;
            }
            else if (k < 0.5)         // 0.25 <= k < 0.50
            {
                red = 0;
                green = 1;
                blue = 1 - 4 * (k - 0.25);
            }
            else if (k < 0.75)        // 0.50 <= k < 0.75
            {
                red = 4 * (k - 0.5);
                green = 1;
                blue = 0;
            }
            else                        // 0.75 <= k <= 1.0
            {
                red = 1;
                green = 1 - 4 * (k - 0.75);
                blue = 0;
            }

            // The byte cast truncates: 0.4 * 255 = 102.
            byte r = (byte)((red * 255) + 0.0);
            byte g = (byte)((green * 255) + 0.0);
            byte b = (byte)((blue * 255) + 0.0);
            return System.Drawing.Color.FromArgb(r, g, b);
        }

        public System.Drawing.Color PseudoColor(double Value, double Min, double Max)
        {
            // Clamps into Min to Max and normalizes to 0 to 1. For example, 25 in 0 to 100 gives
            // 0.25, which is pure cyan.
            if (Value < Min) Value = Min;
            if (Value > Max) Value = Max;

            double value = (double)(Value - Min) / (Max - Min);

            return PseudoColor(value);
        }
        /// <summary>
        /// 색상 비율 계산 (Y값)
        /// </summary>
        /// <param name="YValue"></param>
        /// <param name="YReverse"></param>
        /// <returns></returns>
        public float YTransScale(float YValue, bool YReverse)
        {
            // Fraction of the way from the baseline end of the Y range: from ValYmin normally,
            // from ValYMax when reversed. It is not clamped here; PseudoColor clamps it.
            if (!YReverse)
            {
                return (YValue - ValYmin) / (ValYMax - ValYmin);
            }
            else
            {
                return (YValue - ValYMax) / (ValYmin - ValYMax);
            }
        }
        /// <summary>
        ///  Auto Brush 색상정보 
        /// </summary>
        /// <param name="YValue">Brush Value</param>
        /// <param name="YReverse">if True; YtoLeft / False; YtoRight</param>
        /// <returns></returns>
        public Brush AutoBrush(float YValue, bool YReverse = false)
        {
            // Returns a new SolidBrush on each call, which the caller owns.
            return new SolidBrush(PseudoColor(YTransScale(YValue, YReverse)));
        }
        public Brush AutoBrush(float YValue1, float YValue2, bool YReverse = false)
        {
            // Colours a two-point edge by its average Y; the three-point overload does the same
            // for a triangle.
            return AutoBrush((YValue1 + YValue2) / 2, YReverse);
        }
        public Brush AutoBrush(float YValue1, float YValue2, float YValue3, bool YReverse = false)
        {
            return AutoBrush((YValue1 + YValue2 + YValue3) / 3, YReverse);
        }

        #endregion

        #region "3D Points"
        /// <summary>
        /// 3차원 원형 포인트 표출
        /// </summary>
        /// <param name="Values">데이터</param>
        /// <param name="gr">DrawPoint</param>
        /// <param name="DrawPen">펜</param>
        /// <param name="FillColor">내부 채우기</param>
        /// <param name="Diameter">원형 포인트의 지름</param>
        /// <param name="XReverse">X축 반전</param>
        /// <param name="YReverse">Y축 반전</param>
        /// <param name="ZReverse">Z축 반전</param>
        public void DrawEllipses(List<DataPoint3Ds> Values, Graphics gr, Pen DrawPen, Brush FillColor, float Diameter, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Draws a filled and outlined circle of fixed pixel Diameter, unaffected by zoom, at
            // each data point inside all three value ranges.
            if (Values == null) return;
            if (Values.Count == 0) return;
            var Rad = Diameter / 2;
            Graph3DVector EP3D = new Graph3DVector();
            foreach (var D3D in Values)
            {
                if (ValZmin <= D3D.ZData && ValZMax >= D3D.ZData)
                {

                }
                else continue;
                foreach (var DP3D in D3D.ValueDatas)
                {
                    if (ValXmin <= DP3D.XData && ValXMax >= DP3D.XData)
                    {

                    }
                    else continue;
                    if (ValYmin <= DP3D.YData && ValYMax >= DP3D.YData)
                    {

                    }
                    else continue;
                    EP3D.X = DP3D.XData;
                    EP3D.Y = DP3D.YData;
                    EP3D.Z = D3D.ZData;
                    PointF FP = ValueDataTransPointF(EP3D, XReverse, YReverse, ZReverse);
                    gr.FillEllipse(FillColor, FP.X - Rad, FP.Y - Rad, Diameter, Diameter);
                    gr.DrawEllipse(DrawPen, FP.X - Rad, FP.Y - Rad, Diameter, Diameter);
                }

            }
        }
        #endregion
        #region "Bar Graph"
        /// <summary>
        /// Draw 3D Bar Plane (너비를 3차원 점으로 그립니다.)
        /// </summary>
        /// <param name="Values">데이터 3D </param>
        /// <param name="gr">DrawPoint</param>
        /// <param name="DrawPen">선의 펜</param>
        /// <param name="FillColor">채우기 색상</param>
        /// <param name="Width_X">바의 너비</param>
        /// <param name="XReverse">X 반전</param>
        /// <param name="YReverse">Y 반전</param>
        /// <param name="ZReverse">Z 반전</param>
        public void DrawBarPlanes(List<DataPoint3Ds> Values, Graphics gr, Pen DrawPen, Brush FillColor, float Width_X, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Draws flat bars at their Z positions. Later bars cover earlier ones, so order
            // matters: rows are taken in list order when ZisP is true and backward otherwise, and
            // points likewise with XisP. ZisP is ZReverse flipped when the camera's Z is at least
            // zero, so the order changes when the camera crosses the XY plane or the axis is
            // reversed.
            if (Values == null) return;
            if (Values.Count == 0) return;
            bool ZisP = ZReverse;
            bool XisP = XReverse;
            if (CamPosition.Z >= 0) ZisP = !ZisP;
            if (CamPosition.X >= 0) XisP = !XisP;
            int ZI, ZT, ZP;
            if (ZisP)
            {
                ZI = 0;
                ZT = Values.Count;
                ZP = 1;
            }
            else
            {
                ZI = Values.Count - 1;
                ZT = -1;
                ZP = -1;
            }
            int PI, PT, PP;
            for (; ZI != ZT; ZI += ZP)
            {
                DataPoint3Ds V3Ds = Values[ZI];
                if (ValZmin <= V3Ds.ZData && ValZMax >= V3Ds.ZData)
                {

                }
                else continue;


                if (XisP)
                {
                    PI = 0;
                    PT = V3Ds.ValueDatas.Count;
                    PP = 1;
                }
                else
                {
                    PI = V3Ds.ValueDatas.Count - 1;
                    PT = -1;
                    PP = -1;
                }
                for (; PI != PT; PI += PP)
                {
                    var V3D = V3Ds.ValueDatas[PI];
                    if (ValXmin <= V3D.XData && ValXMax >= V3D.XData)
                    {
                    }
                    else continue;

                    // A Y beyond the far limit is clamped; a Y beyond the baseline skips the bar.
                    float YPOS;
                    if (!YReverse)
                    {
                        if (ValYMax < V3D.YData) YPOS = ValYMax;
                        else YPOS = V3D.YData;
                        if (ValYmin > V3D.YData) continue;
                    }
                    else
                    {
                        if (ValYmin > V3D.YData) YPOS = ValYmin;
                        else YPOS = V3D.YData;
                        if (ValYMax < V3D.YData) continue;
                    }
                    DrawBarPlane(gr, V3D.XData, YPOS, V3Ds.ZData, DrawPen, FillColor, Width_X, XReverse, YReverse, ZReverse);
                }
            }
        }
        /// <summary>
        ///  리턴값 바 벡터
        /// </summary>
        /// <param name="gr">DrawPoint</param>
        /// <param name="Xpos"></param>
        /// <param name="Ypos"></param>
        /// <param name="Zpos"></param>
        /// <param name="DrawPen"></param>
        /// <param name="FillColor">내부 채우기 색</param>
        /// <param name="Width_X"></param>
        /// <param name="XReverse">X 반전</param>
        /// <param name="YReverse">Y 반전</param>
        /// <param name="ZReverse">Z 반전</param>
        public void DrawBarPlane(Graphics gr, float Xpos, float Ypos, float Zpos, Pen DrawPen, Brush FillColor, float Width_X, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Draws a rectangle in the bar's Z plane, from X - Width_X / 2 to X + Width_X / 2
            // clamped to the X range, and from the baseline to Ypos. With Xpos 9.5, Width_X 2 and
            // ValXMax 10, the bar spans 8.5 to 10.
            float Width1;
            if (Xpos + (Width_X / 2) > ValXMax) Width1 = ValXMax;
            else Width1 = Xpos + (Width_X / 2);

            float Width2;
            if (Xpos - (Width_X / 2) < ValXmin) Width2 = ValXmin;
            else Width2 = Xpos - (Width_X / 2);

            float YT;
            if (!YReverse)
            {
                YT = ValYmin;
            }
            else
            {
                YT = ValYMax;
            }

            PointF P1 = ValueDataTransPointF(new Graph3DVector(Width2, YT, Zpos), XReverse, YReverse, ZReverse);
            PointF P2 = ValueDataTransPointF(new Graph3DVector(Width1, YT, Zpos), XReverse, YReverse, ZReverse);
            PointF P3 = ValueDataTransPointF(new Graph3DVector(Width1, Ypos, Zpos), XReverse, YReverse, ZReverse);
            PointF P4 = ValueDataTransPointF(new Graph3DVector(Width2, Ypos, Zpos), XReverse, YReverse, ZReverse);
            DrawPolygon(gr, FillColor, P1, P2, P3, P4, DrawPen);
        }

        /// <summary>
        /// Draw 3D Bar Cubes with Widths
        /// </summary>
        /// <param name="Values">데이터값</param>
        /// <param name="gr"></param>
        /// <param name="DrawPen"></param>
        /// <param name="FillColor"></param>
        /// <param name="Width_X"></param>
        /// <param name="Width_Z"></param>
        public void DrawBarCubes(List<DataPoint3Ds> Values, Graphics gr, Pen DrawPen, Brush FillColor, float Width_X, float Width_Z, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Same ordering and Y handling as DrawBarPlanes. ZisP and XisP are passed on so each
            // cube draws only the faces on the camera's side.
            if (Values == null) return;
            if (Values.Count == 0) return;
            bool ZisP = ZReverse;
            bool XisP = XReverse;
            if (CamPosition.Z >= 0) ZisP = !ZisP;
            if (CamPosition.X >= 0) XisP = !XisP;
            int ZI, ZT, ZP;
            if (ZisP)
            {
                ZI = 0;
                ZT = Values.Count;
                ZP = 1;
            }
            else
            {
                ZI = Values.Count - 1;
                ZT = -1;
                ZP = -1;
            }
            int PI, PT, PP;
            for (; ZI != ZT; ZI += ZP)
            {
                DataPoint3Ds V3Ds = Values[ZI];
                if (ValZmin <= V3Ds.ZData && ValZMax >= V3Ds.ZData)
                {

                }
                else continue;


                if (XisP)
                {
                    PI = 0;
                    PT = V3Ds.ValueDatas.Count;
                    PP = 1;
                }
                else
                {
                    PI = V3Ds.ValueDatas.Count - 1;
                    PT = -1;
                    PP = -1;
                }
                for (; PI != PT; PI += PP)
                {
                    var V3D = V3Ds.ValueDatas[PI];
                    if (ValXmin <= V3D.XData && ValXMax >= V3D.XData)
                    {
                    }
                    else continue;

                    float YPOS;
                    if (!YReverse)
                    {
                        if (ValYMax < V3D.YData) YPOS = ValYMax;
                        else YPOS = V3D.YData;
                        if (ValYmin > V3D.YData) continue;
                    }
                    else
                    {
                        if (ValYmin > V3D.YData) YPOS = ValYmin;
                        else YPOS = V3D.YData;
                        if (ValYMax < V3D.YData) continue;
                    }
                    DrawBarCube(gr, V3D.XData, YPOS, V3Ds.ZData, DrawPen, FillColor, Width_X, Width_Z, ZisP, XisP, XReverse, YReverse, ZReverse);
                }
            }
        }
        /// <summary>
        /// 내부 채우기
        /// </summary>
        /// <param name="gr">DrawPoint</param>
        /// <param name="Xpos">X 위치</param>
        /// <param name="Ypos">Y 위치</param>
        /// <param name="Zpos">Z 위치</param>
        /// <param name="DrawPen">테두리 펜</param>
        /// <param name="FillColor">내부 채우기 함수</param>
        /// <param name="Width_X">X 지름</param>
        /// <param name="Width_Z">Z 지름</param>
        public void DrawBarCube(Graphics gr, float Xpos, float Ypos, float Zpos, Pen DrawPen, Brush FillColor, float Width_X, float Width_Z, bool ZisP, bool XisP, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Box with half-width Width_X / 2 in X and Width_Z / 2 in Z, both clamped to the value
            // ranges. Width1 and Width3 are the maximum X and Z sides; Width2 and Width4 are the
            // minimum sides.
            float Width1;
            if (Xpos + (Width_X / 2) > ValXMax) Width1 = ValXMax;
            else Width1 = Xpos + (Width_X / 2);

            float Width2;
            if (Xpos - (Width_X / 2) < ValXmin) Width2 = ValXmin;
            else Width2 = Xpos - (Width_X / 2);


            float Width3;
            if (Zpos + (Width_Z / 2) > ValZMax) Width3 = ValZMax;
            else Width3 = Zpos + (Width_Z / 2);

            float Width4;
            if (Zpos - (Width_Z / 2) < ValZmin) Width4 = ValZmin;
            else Width4 = Zpos - (Width_Z / 2);

            float YT;
            if (!YReverse)
            {
                YT = ValYmin;
            }
            else
            {
                YT = ValYMax;
            }

            // Three faces are drawn: the X side at Width1 when XisP and at Width2 otherwise; the Z
            // side at Width3 when ZisP and at Width4 otherwise; and the top at Ypos, drawn last so
            // it covers the sides.
            if (XisP)
            {
                DrawPolygon(gr, FillColor, ValueDataTransPointF(new Graph3DVector(Width1, YT, Width3), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width1, YT, Width4), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(Width1, Ypos, Width4), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width1, Ypos, Width3), XReverse, YReverse, ZReverse), DrawPen);
            }
            else
            {
                DrawPolygon(gr, FillColor, ValueDataTransPointF(new Graph3DVector(Width2, YT, Width3), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width2, YT, Width4), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(Width2, Ypos, Width4), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width2, Ypos, Width3), XReverse, YReverse, ZReverse), DrawPen);
            }
            if (ZisP)
            {
                DrawPolygon(gr, FillColor, ValueDataTransPointF(new Graph3DVector(Width2, YT, Width3), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width1, YT, Width3), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(Width1, Ypos, Width3), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width2, Ypos, Width3), XReverse, YReverse, ZReverse), DrawPen);
            }
            else
            {
                DrawPolygon(gr, FillColor, ValueDataTransPointF(new Graph3DVector(Width2, YT, Width4), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width1, YT, Width4), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(Width1, Ypos, Width4), XReverse, YReverse, ZReverse),
                    ValueDataTransPointF(new Graph3DVector(Width2, Ypos, Width4), XReverse, YReverse, ZReverse), DrawPen);
            }
            DrawPolygon(gr, FillColor, ValueDataTransPointF(new Graph3DVector(Width2, Ypos, Width3), XReverse, YReverse, ZReverse),
                ValueDataTransPointF(new Graph3DVector(Width1, Ypos, Width3), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(Width1, Ypos, Width4), XReverse, YReverse, ZReverse),
                ValueDataTransPointF(new Graph3DVector(Width2, Ypos, Width4), XReverse, YReverse, ZReverse), DrawPen);
        }
        #endregion
        #region "WireFrame"
        /// <summary>
        /// Wire Frame 와이어 프레임
        /// </summary>
        /// <param name="Values">값</param>
        /// <param name="gr">DrawPoint</param>
        /// <param name="PP">선 펜</param>
        /// <param name="XReverse">X 반전</param>
        /// <param name="YReverse">Y 반전</param>
        /// <param name="ZReverse">Z 반전</param>
        public void DrawWireFrame(List<DataPoint3Ds> Values, Graphics gr, Pen PP, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Values is treated as a grid, with rows by list index and columns by point index. The
            // column count comes from row 0, so each later row needs at least that many points.
            // Each point is linked to the same column in the next row and to the next point in its
            // own row.
            if (Values == null) return;
            if (Values.Count == 0) return;
            int NUMBER_ROWS = Values.Count;
            int NUMBER_VALUES = Values[0].ValueDatas.Count;


            int row, i;
            float X1, X2, X3, Y1, Y2, Y3, Z;
            float Z2 = 0;

            for (row = 0; row < NUMBER_ROWS; row++)
            {
                Z = Values[row].ZData;

                // Rows outside the Z range and points outside the X range start no lines. Y values
                // are clamped to the Y range rather than skipped.
                if (Z < ValZmin || Z > ValZMax) continue;
                // Z2 is read only for rows that have a next row, and used only in that case below.
                if (row < NUMBER_ROWS - 1) Z2 = Values[row + 1].ZData;
                /*
                **  Loop through each data entry in the current row
                */
                for (i = 0; i < NUMBER_VALUES; i++)
                {
                    X1 = Values[row].ValueDatas[i].XData;
                    Y1 = Values[row].ValueDatas[i].YData;

                    if (X1 < ValXmin || X1 > ValXMax) continue;
                    if (Y1 < ValYmin) Y1 = ValYmin;
                    if (Y1 > ValYMax) Y1 = ValYMax;

                    /*
                    **  Draw the wire frame, using the next point down...
                    */
                    if (row < NUMBER_ROWS - 1)
                    {
                        X2 = Values[row + 1].ValueDatas[i].XData;
                        Y2 = Values[row + 1].ValueDatas[i].YData;
                        if (Y2 < ValYmin) Y2 = ValYmin;
                        if (Y2 > ValYMax) Y2 = ValYMax;

                        if (Z2 >= ValZmin && Z2 <= ValZMax && X2 >= ValXmin && X2 <= ValXMax)
                            gr.DrawLine(PP, ValueDataTransPointF(new Graph3DVector(X1, Y1, Z), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(X2, Y2, Z2), XReverse, YReverse, ZReverse));
                    }

                    /*
                    **  Draw the wire frame, using the next point right...
                    */
                    if (i < NUMBER_VALUES - 1)
                    {
                        X3 = Values[row].ValueDatas[i + 1].XData;
                        Y3 = Values[row].ValueDatas[i + 1].YData;

                        if (Y3 < ValYmin) Y3 = ValYmin;
                        if (Y3 > ValYMax) Y3 = ValYMax;

                        if (X3 >= ValXmin && X3 <= ValXMax)
                            gr.DrawLine(PP, ValueDataTransPointF(new Graph3DVector(X1, Y1, Z), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(X3, Y3, Z), XReverse, YReverse, ZReverse));
                    }
                }
            }
        }
        /// <summary>
        /// Wire Frame 와이어 프레임 COLOR
        /// </summary>
        /// <param name="Values">값</param>
        /// <param name="gr">DrawPoint</param>
        public void DrawWireFramePseudoColor(List<DataPoint3Ds> Values, Graphics gr, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Same grid as DrawWireFrame, but each line gets a new Pen coloured by the average Y
            // of its two ends.
            if (Values == null) return;
            if (Values.Count == 0) return;
            int NUMBER_ROWS = Values.Count;
            int NUMBER_VALUES = Values[0].ValueDatas.Count;

            int row, i;
            float X1, X2, X3, Y1, Y2, Y3, Z;
            float Z2 = 0;

            for (row = 0; row < NUMBER_ROWS; row++)
            {
                Z = Values[row].ZData;

                if (Z < ValZmin || Z > ValZMax) continue;
                if (row < NUMBER_ROWS - 1) Z2 = Values[row + 1].ZData;
                /*
                **  Loop through each data entry in the current row
                */
                for (i = 0; i < NUMBER_VALUES; i++)
                {
                    X1 = Values[row].ValueDatas[i].XData;
                    Y1 = Values[row].ValueDatas[i].YData;

                    if (X1 < ValXmin || X1 > ValXMax) continue;
                    if (Y1 < ValYmin) Y1 = ValYmin;
                    if (Y1 > ValYMax) Y1 = ValYMax;

                    /*
                    **  Draw the wire frame, using the next point down...
                    */
                    if (row < NUMBER_ROWS - 1)
                    {
                        X2 = Values[row + 1].ValueDatas[i].XData;
                        Y2 = Values[row + 1].ValueDatas[i].YData;
                        if (Y2 < ValYmin) Y2 = ValYmin;
                        if (Y2 > ValYMax) Y2 = ValYMax;
                        if (Z2 >= ValZmin && Z2 <= ValZMax && X2 >= ValXmin && X2 <= ValXMax)
                            gr.DrawLine(new Pen(AutoBrush(Y1, Y2, YReverse)), ValueDataTransPointF(new Graph3DVector(X1, Y1, Z), XReverse, YReverse, ZReverse),
                                ValueDataTransPointF(new Graph3DVector(X2, Y2, Z2), XReverse, YReverse, ZReverse));
                    }

                    /*
                    **  Draw the wire frame, using the next point right...
                    */
                    if (i < NUMBER_VALUES - 1)
                    {
                        X3 = Values[row].ValueDatas[i + 1].XData;
                        Y3 = Values[row].ValueDatas[i + 1].YData;
                        if (Y3 < ValYmin) Y3 = ValYmin;
                        if (Y3 > ValYMax) Y3 = ValYMax;
                        if (X3 >= ValXmin && X3 <= ValXMax)
                            gr.DrawLine(new Pen(AutoBrush(Y1, Y3, YReverse)), ValueDataTransPointF(new Graph3DVector(X1, Y1, Z), XReverse, YReverse, ZReverse),
                                ValueDataTransPointF(new Graph3DVector(X3, Y3, Z), XReverse, YReverse, ZReverse));
                    }
                }
            }
        }
        #endregion
        #region "Filled Wire Frame"
        /// <summary>
        /// 충전 와이어 프레임 (평면만)
        /// </summary>
        /// <param name="Values">float[x,y,z]</param>
        /// <param name="gr"></param>
        /// <param name="PP"></param>
        /// <param name="Color"></param>
        /// <param name="XReverse">X 반전</param>
        /// <param name="YReverse">Y 반전</param>
        /// <param name="ZReverse">Z 반전(UpLide)</param>
        public void DrawFilledWireFrame(List<DataPoint3Ds> Values, Graphics gr, Pen PP, Brush Color, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Fills each grid cell with two triangles sharing the diagonal from (row, jj) to (row
            // + 1, jj + 1): one with (row + 1, jj) and one with (row, jj + 1). Cells are visited
            // in an order set by ZisP and XisP, computed as in DrawBarPlanes, so later cells cover
            // earlier ones and the order flips with the camera side.
            if (Values == null) return;
            if (Values.Count == 0) return;
            bool ZisP = ZReverse;
            bool XisP = XReverse;
            if (CamPosition.Z >= 0) ZisP = !ZisP;
            if (CamPosition.X >= 0) XisP = !XisP;
            int NUMBER_ROWS = Values.Count;
            int NUMBER_VALUES = Values[0].ValueDatas.Count;
            int irow, A, B;
            // Row loop bounds: forward from 0, stopping before NUMBER_ROWS - 1, or backward from
            // NUMBER_ROWS - 2 down to 0, since each cell also reads row + 1. With a single row,
            // both settings start at the stop value and draw nothing.
            if (ZisP)
            {
                irow = 0;
                A = NUMBER_ROWS - 1;
                B = 1;
            }
            else
            {
                irow = NUMBER_ROWS - 2;
                A = -1;
                B = -1;
            }
            int i, D;
            // Column bounds work the same way: jj runs from 0 to NUMBER_VALUES - 2, or back from
            // NUMBER_VALUES - 2 to 0, because each cell reads jj + 1.
            if (XisP)
            {
                i = NUMBER_VALUES - 1;
                D = 1;
            }
            else
            {
                i = -1;
                D = -1;
            }

            float YP;
            float x1 = 0;
            float y1 = 0;
            float z1 = 0;
            float x2;
            float y2 = 0;
            float z2 = 0;
            float y3, z3;
            float zp = 0;
            int jj;
            for (; irow != A; irow += B)
            {
                zp = Values[irow].ZData;

                if (zp < ValZmin || zp > ValZMax) continue;
                // The next row must also lie inside the Z range, since both rows' Z values become
                // triangle corners.
                z2 = Values[irow + 1].ZData;

                if (z2 < ValZmin || z2 > ValZMax) continue;


                if (XisP)
                {
                    jj = 0;
                }
                else
                {
                    jj = NUMBER_VALUES - 2;
                }

                for (; jj != i; jj += D)
                {
                    // YP and z3 hold X and Y of (row, jj); x2 and y3 those of (row + 1, jj + 1);
                    // x1 and y1 those of (row + 1, jj); z1 and y2 those of (row, jj + 1).
                    YP = Values[irow].ValueDatas[jj].XData;
                    if (YP < ValXmin || YP > ValXMax) continue;

                    z3 = Values[irow].ValueDatas[jj].YData;
                    /*
                     **  Prepare the first triangle
                     */

                    x2 = Values[irow + 1].ValueDatas[jj + 1].XData;
                    // A cell whose shared diagonal corners are outside the X range is skipped.
                    // Each triangle also needs its own third corner in range.
                    if (x2 < ValXmin || x2 > ValXMax) continue;

                    y3 = Values[irow + 1].ValueDatas[jj + 1].YData;

                    x1 = Values[irow + 1].ValueDatas[jj].XData;
                    y1 = Values[irow + 1].ValueDatas[jj].YData;

                    z1 = Values[irow].ValueDatas[jj + 1].XData;
                    y2 = Values[irow].ValueDatas[jj + 1].YData;

                    // Y values are clamped, so peaks and troughs flatten at the range limits.
                    if (z3 > ValYMax) z3 = ValYMax;
                    if (z3 < ValYmin) z3 = ValYmin;

                    if (y1 > ValYMax) y1 = ValYMax;
                    if (y1 < ValYmin) y1 = ValYmin;

                    if (y2 > ValYMax) y2 = ValYMax;
                    if (y2 < ValYmin) y2 = ValYmin;

                    if (y3 > ValYMax) y3 = ValYMax;
                    if (y3 < ValYmin) y3 = ValYmin;
                    if (x1 >= ValXmin && x1 <= ValXMax)
                    {

                        DrawPolygon(gr, Color, ValueDataTransPointF(new Graph3DVector(YP, z3, zp), XReverse, YReverse, ZReverse),
                            ValueDataTransPointF(new Graph3DVector(x2, y3, z2), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(x1, y1, z2), XReverse, YReverse, ZReverse), PP);
                    }

                    /*
                    **  and then the second...
                    */
                    if (z1 >= ValXmin && z1 <= ValXMax)
                    {
                        DrawPolygon(gr, Color, ValueDataTransPointF(new Graph3DVector(YP, z3, zp), XReverse, YReverse, ZReverse),
                        ValueDataTransPointF(new Graph3DVector(x2, y3, z2), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(z1, y2, zp), XReverse, YReverse, ZReverse), PP);
                    }
                }
            }
        }
        /// <summary>
        /// 충전 와이어 프레임 (평면만)
        /// </summary>
        /// <param name="Values"></param>
        /// <param name="gr"></param>
        /// <param name="XReverse">X 반전</param>
        /// <param name="YReverse">Y 반전</param>
        /// <param name="ZReverse">Z 반전(UpLide)</param>
        public void DrawFilledWireFramePseudoColor(List<DataPoint3Ds> Values, Graphics gr, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Same cells as DrawFilledWireFrame. Each triangle's fill and outline come from the
            // average of its three Y values.
            if (Values == null) return;
            if (Values.Count == 0) return;
            bool ZisP = ZReverse;
            bool XisP = XReverse;
            if (CamPosition.Z >= 0) ZisP = !ZisP;
            if (CamPosition.X >= 0) XisP = !XisP;
            int NUMBER_ROWS = Values.Count;
            int NUMBER_VALUES = Values[0].ValueDatas.Count;

            int irow, A, B;
            if (ZisP)
            {
                irow = 0;
                A = NUMBER_ROWS - 1;
                B = 1;
            }
            else
            {
                irow = NUMBER_ROWS - 2;
                A = -1;
                B = -1;
            }
            int i, D;
            if (XisP)
            {
                i = NUMBER_VALUES - 1;
                D = 1;
            }
            else
            {
                i = -1;
                D = -1;
            }



            float YP;
            float x1 = 0;
            float y1 = 0;
            float z1 = 0;
            float x2;
            float y2 = 0;
            float z2 = 0;
            float y3, z3;
            float zp = 0;
            int jj;
            for (; irow != A; irow += B)
            {
                zp = Values[irow].ZData;

                if (zp < ValZmin || zp > ValZMax) continue;
                z2 = Values[irow + 1].ZData;

                if (z2 < ValZmin || z2 > ValZMax) continue;


                if (XisP)
                {
                    jj = 0;
                }
                else
                {
                    jj = NUMBER_VALUES - 2;
                }

                for (; jj != i; jj += D)
                {
                    YP = Values[irow].ValueDatas[jj].XData;
                    if (YP < ValXmin || YP > ValXMax) continue;

                    z3 = Values[irow].ValueDatas[jj].YData;
                    /*
                     **  Prepare the first triangle
                     */

                    x2 = Values[irow + 1].ValueDatas[jj + 1].XData;
                    if (x2 < ValXmin || x2 > ValXMax) continue;

                    y3 = Values[irow + 1].ValueDatas[jj + 1].YData;

                    x1 = Values[irow + 1].ValueDatas[jj].XData;
                    y1 = Values[irow + 1].ValueDatas[jj].YData;

                    z1 = Values[irow].ValueDatas[jj + 1].XData;
                    y2 = Values[irow].ValueDatas[jj + 1].YData;

                    if (z3 > ValYMax) z3 = ValYMax;
                    if (z3 < ValYmin) z3 = ValYmin;

                    if (y1 > ValYMax) y1 = ValYMax;
                    if (y1 < ValYmin) y1 = ValYmin;

                    if (y2 > ValYMax) y2 = ValYMax;
                    if (y2 < ValYmin) y2 = ValYmin;

                    if (y3 > ValYMax) y3 = ValYMax;
                    if (y3 < ValYmin) y3 = ValYmin;
                    if (x1 >= ValXmin && x1 <= ValXMax)
                    {

                        DrawPolygon(gr, AutoBrush(z3, y1, y3, YReverse),
                            ValueDataTransPointF(new Graph3DVector(YP, z3, zp), XReverse, YReverse, ZReverse),
                            ValueDataTransPointF(new Graph3DVector(x2, y3, z2), XReverse, YReverse, ZReverse),
                            ValueDataTransPointF(new Graph3DVector(x1, y1, z2), XReverse, YReverse, ZReverse),
                            new Pen(AutoBrush(z3, y1, y3, YReverse)));
                    }

                    /*
                    **  and then the second...
                    */
                    if (z1 >= ValXmin && z1 <= ValXMax)
                    {
                        DrawPolygon(gr, AutoBrush(z3, y2, y3, YReverse), ValueDataTransPointF(new Graph3DVector(YP, z3, zp), XReverse, YReverse, ZReverse),
                        ValueDataTransPointF(new Graph3DVector(x2, y3, z2), XReverse, YReverse, ZReverse), ValueDataTransPointF(new Graph3DVector(z1, y2, zp), XReverse, YReverse, ZReverse),
                            new Pen(AutoBrush(z3, y2, y3, YReverse)));
                    }
                }
            }
        }



        #endregion
        #region "Extend IowaHills Lib"
        /// <summary>
        /// Draw Block Object referenced from IowaHills Lib
        /// </summary>
        /// <param name="Datas"></param>
        /// <param name="gr"></param>
        /// <param name="PP"></param>
        /// <param name="Color"></param>
        /// <param name="Z_Width"></param>
        public void DrawWallsPlot(List<DataPoint3Ds> Datas, Graphics gr, Pen PP, Brush Color, float Z_Width, bool isSideFilled, bool XReverse, bool YReverse, bool ZReverse)
        {
            // For each row in range, draws a wall of thickness Z_Width centred on the row's Z. The
            // profile through the row's points is built twice, on both wall faces, closed down to
            // the baseline, and the strips between the two copies are filled. Row and point order
            // follow ZisP and XisP, as in DrawBarPlanes.
            if (Datas == null) return;
            if (Datas.Count == 0) return;
            bool ZisP = ZReverse;
            bool XisP = XReverse;
            if (CamPosition.Z >= 0) ZisP = !ZisP;
            if (CamPosition.X >= 0) XisP = !XisP;
            int ZI, ZT, ZP;
            if (ZisP)
            {
                ZI = 0;
                ZT = Datas.Count;
                ZP = 1;
            }
            else
            {
                ZI = Datas.Count - 1;
                ZT = -1;
                ZP = -1;
            }
            
            int PI, PT, PD;

            for (; ZI != ZT; ZI += ZP)
            {
                DataPoint3Ds V3Ds = Datas[ZI];
                if (ValZmin <= V3Ds.ZData && ValZMax >= V3Ds.ZData)
                {

                }
                else continue;


                if (XisP)
                {
                    PI = 0;
                    PT = V3Ds.ValueDatas.Count;
                    PD = 1;
                }
                else
                {
                    PI = V3Ds.ValueDatas.Count - 1;
                    PT = -1;
                    PD = -1;
                }

                // The two wall faces are clamped to the Z range; ZData 5 and Z_Width 2 put them at
                // 6 and 4.
                float ZPos1 = V3Ds.ZData + (Z_Width / 2);
                float ZPos2 = V3Ds.ZData - (Z_Width / 2);
                if (ZPos1 > ValZMax) ZPos1 = ValZMax;
                if (ZPos2 < ValZmin) ZPos2 = ValZmin;
                List<PointF> pLIST = new List<PointF>();
                List<PointF> pLIST2 = new List<PointF>();
                for (; PI != PT; PI += PD)
                {
                    // The last point in the list has no right neighbour, so it is added with its Y
                    // clamped and no crossing search. In backward order it is the first point
                    // visited.
                    if (PI == V3Ds.ValueDatas.Count - 1)
                    {
                        if (ValXmin <= V3Ds.ValueDatas[PI].XData && ValXMax >= V3Ds.ValueDatas[PI].XData)
                        {
                            float Lenx = V3Ds.ValueDatas[PI].YData;
                            if (ValYmin > V3Ds.ValueDatas[PI].YData) Lenx = ValYmin;
                            if (ValYMax < V3Ds.ValueDatas[PI].YData) Lenx = ValYMax;
                            pLIST.Add(ValueDataTransPointF(new Graph3DVector(V3Ds.ValueDatas[PI].XData, Lenx, ZPos1), XReverse, YReverse, ZReverse));
                            pLIST2.Add(ValueDataTransPointF(new Graph3DVector(V3Ds.ValueDatas[PI].XData, Lenx, ZPos2), XReverse, YReverse, ZReverse));
                        }
                        continue;
                    }
                    var DP1 = V3Ds.ValueDatas[PI];
                    var DP2 = V3Ds.ValueDatas[PI + 1];
                    if (ValXmin <= DP1.XData && ValXMax >= DP1.XData)
                    {
                    }
                    else continue;

                    float POY = DP1.YData;
                    float POY2 = DP2.YData;
                    float POX1 = DP1.XData;
                    float POX2 = DP2.XData;

                    float ldy = POY;
                    float ldx = POX1;

                    // A point beyond a Y limit is moved to that limit. If its right neighbour is
                    // back inside, X also moves to where the segment crosses the limit.
                    if (ValYMax < DP1.YData)
                    {
                        if (ValYMax >= DP2.YData)
                        {
                            ldx = (ValYMax - POY) * (POX2 - POX1) / (POY2 - POY) + POX1;
                            ldy = ValYMax;
                        }
                        else
                        {
                            ldy = ValYMax;
                        }
                    }
                    else if (ValYmin > DP1.YData)
                    {
                        if (ValYmin <= DP2.YData)
                        {
                            ldx = (ValYmin - POY) * (POX2 - POX1) / (POY2 - POY) + POX1;
                            ldy = ValYmin;
                        }
                        else
                        {
                            ldy = ValYmin;
                        }
                    }
                    pLIST.Add(ValueDataTransPointF(new Graph3DVector(ldx, ldy, ZPos1), XReverse, YReverse, ZReverse));
                    pLIST2.Add(ValueDataTransPointF(new Graph3DVector(ldx, ldy, ZPos2), XReverse, YReverse, ZReverse));
                }
                // FY is the X of the last point and LY the X of the first, each clamped to the X
                // range. The two baseline corners under them close the profile.
                float FY = V3Ds.ValueDatas[V3Ds.ValueDatas.Count - 1].XData;
                float LY = V3Ds.ValueDatas[0].XData;
                float YOffset;
                if (!YReverse)
                {
                    YOffset = ValYmin;
                }
                else
                {
                    YOffset = ValYMax;
                }
                if (FY > ValXMax) FY = ValXMax;
                if (LY < ValXmin) LY = ValXmin;
                // The baseline corners follow the traversal direction. The outline therefore goes
                // from the last visited profile point down to the baseline beneath it and back
                // beneath the first, forming a closed outline.
                if (XisP)
                {
                    //1번 라인 작성
                    pLIST.Add(ValueDataTransPointF(new Graph3DVector(FY, YOffset, ZPos1), XReverse, YReverse, ZReverse));
                    pLIST.Add(ValueDataTransPointF(new Graph3DVector(LY, YOffset, ZPos1), XReverse, YReverse, ZReverse));

                    //2번 라인 작성
                    pLIST2.Add(ValueDataTransPointF(new Graph3DVector(FY, YOffset, ZPos2), XReverse, YReverse, ZReverse));
                    pLIST2.Add(ValueDataTransPointF(new Graph3DVector(LY, YOffset, ZPos2), XReverse, YReverse, ZReverse));
                }
                else
                {
                    //1번 라인 작성
                    pLIST.Add(ValueDataTransPointF(new Graph3DVector(LY, YOffset, ZPos1), XReverse, YReverse, ZReverse));
                    pLIST.Add(ValueDataTransPointF(new Graph3DVector(FY, YOffset, ZPos1), XReverse, YReverse, ZReverse));

                    //2번 라인 작성
                    pLIST2.Add(ValueDataTransPointF(new Graph3DVector(LY, YOffset, ZPos2), XReverse, YReverse, ZReverse));
                    pLIST2.Add(ValueDataTransPointF(new Graph3DVector(FY, YOffset, ZPos2), XReverse, YReverse, ZReverse));
                 }
                // The last two list entries are the baseline corners, so V stops where V + 1 is
                // the final profile point. Each step fills the strip between one profile segment
                // on the two faces.
                for (int V = 0; V < pLIST.Count() - 3; V++) DrawPolygon(gr, Color, pLIST2[V], pLIST[V], pLIST[V + 1], pLIST2[V + 1], PP);
                // With side filling, the whole closed profile is filled on the face selected by
                // ZisP. The strip from the last profile point down to the first baseline corner
                // then closes that end of the wall.
                if (isSideFilled && pLIST.Count() >= 3)
                {
                    if (ZisP)
                    {
                        DrawPolygon(gr, Color, pLIST.ToArray(), PP);
                    }
                    else
                    {
                        DrawPolygon(gr, Color, pLIST2.ToArray(), PP);
                    }
                    DrawPolygon(gr, Color, pLIST2[pLIST.Count() - 3], pLIST[pLIST.Count() - 3], pLIST[pLIST.Count() - 2], pLIST2[pLIST.Count() - 2], PP);
                }
            }
        }

        #endregion

        #region "출력 물체 평면에 그리기"
        /// <summary>
        /// 축 텍스트 
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="Text"></param>
        /// <param name="Finfo"></param>
        /// <param name="FColor"></param>
        /// <param name="AxisType"></param>
        public void DrawAxisText(Graphics gr, string Text, System.Drawing.Font Finfo, Brush FColor, bool XReverse, bool YReverse, bool ZReverse, Graph3DAxies AxisType, float OffsetValue)
        {
            // Draws Text centred beside an axis and turned to run along it on screen. T2 and T3
            // are the projected midpoint and maximum end of the axis at the minimum corner, and
            // their angle sets the rotation.
            PointF T1 = new PointF();
            PointF T2 = new PointF();
            PointF T3 = new PointF();
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    T1 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    T2 = ValueDataTransPointF(new Graph3DVector(ValXmin + (ValXMax - ValXmin) * 0.5f, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    T3 = ValueDataTransPointF(new Graph3DVector(ValXMax, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    break;
                case Graph3DAxies.Y:
                    T1 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    T2 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin + (ValYMax - ValYmin) * 0.5f, ValZmin), XReverse, YReverse, ZReverse);
                    T3 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYMax, ValZmin), XReverse, YReverse, ZReverse);
                    break;
                case Graph3DAxies.Z:
                    T1 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    T2 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin + (ValZMax - ValZmin) * 0.5f), XReverse, YReverse, ZReverse);
                    T3 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZMax), XReverse, YReverse, ZReverse);
                    break;
            }
            Graph3DVector StartPoint = new Graph3DVector();
            Graph3DVector EndPoint = new Graph3DVector();
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    StartPoint = new Graph3DVector(0,0,DeltaZ);
                    EndPoint = new Graph3DVector(DeltaX,0,DeltaZ);
                    break;
                case Graph3DAxies.Y:
                    StartPoint = new Graph3DVector(0,0,DeltaZ);
                    EndPoint = new Graph3DVector(DeltaX,DeltaY,DeltaZ);
                    break;
                case Graph3DAxies.Z:
                    StartPoint = new Graph3DVector(0, 0, 0);
                    EndPoint = new Graph3DVector(DeltaX, 0, DeltaZ);
                    break;
            }
            // For X, the base values give VL = VirtXmin and VI = DeltaX + VirtXMax, so VL + (VI +
            // VL) / 2 = VirtXmin + DeltaX / 2 = 0, the axis midpoint; Y and Z work the same way.
            // The X label sits at z = VirtZMax + OffsetValue before the sign step.
            var VL = (float)Math.Min(StartPoint.X, EndPoint.X) + VirtXmin;
            var VP = (float)Math.Min(StartPoint.Y, EndPoint.Y) + VirtYmin;
            var VO = (float)Math.Min(StartPoint.Z, EndPoint.Z) + VirtZmin;
            var VI = (float)Math.Max(StartPoint.X, EndPoint.X) + VirtXMax;
            var VE = (float)Math.Max(StartPoint.Y, EndPoint.Y) + VirtYMax;
            var VU = (float)Math.Max(StartPoint.Z, EndPoint.Z) + VirtZMax;
            Graph3DVector vec = new Graph3DVector();
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    vec = new Graph3DVector(VL + ((VI + VL) * 0.5f), VP, VO + OffsetValue);
                    break;
                case Graph3DAxies.Y:
                    vec = new Graph3DVector(VL, VP + ((VE + VP) * 0.5f), VO + OffsetValue);
                    break;
                case Graph3DAxies.Z:
                    vec = new Graph3DVector(VL + OffsetValue, VP, VO + ((VU + VO) * 0.5f));
                    break;
            }

            if (XReverse) vec.X *= -1;
            if (YReverse) vec.Y *= -1;
            // Z is negated unless Z is reversed. With DeltaZ 100 and OffsetValue 10, the X label
            // moves from z 60 to -60, which is 10 units beyond the minimum Z face.
            if (!ZReverse) vec.Z *= -1;

            var A = Vector3TransPointF(vec);

            var rad = Calcul_BetweenAngle(T2, T3);

            // The text is drawn centred at the origin of a translated and rotated transform.
            // ResetTransform then clears the transform entirely, including any the caller had set
            // on gr.
            gr.TranslateTransform(A.X, A.Y);
            var Size = gr.MeasureString(Text, Finfo);
            gr.RotateTransform(rad);
            gr.DrawString(Text, Finfo, FColor, new PointF(-Size.Width * 0.5f, -Size.Height * 0.5f));
            gr.ResetTransform();
        }

        /// <summary>
        /// Offsets the label by the tick length along the tick directions so the text clears the
        /// tick: Both moves it by half a tick, Left by a whole tick, and Right not at all. Only the
        /// offset on the axis named by TextInfo.FontDirect is used.
        /// </summary>
        public void DrawRullerText(Graphics gr, string Text, Graph3DVector Point, RullerInfo3D Info)
        {
            var Yoffset = 0f;
            var Xoffset = 0f;
            var Zoffset = 0f;
            switch (Info.RullerType)
            {
                case Graph3DAxies.X:
                    switch (Info.RullerDirect1)
                    {
                        case Graph3DRullerDirects.Both:
                            Yoffset = Info.RullerLen * 0.5f;
                            break;
                        case Graph3DRullerDirects.Left:
                            Yoffset = Info.RullerLen;
                            break;
                    }
                    switch (Info.RullerDirect2)
                    {
                        case Graph3DRullerDirects.Both:
                            Zoffset = Info.RullerLen * 0.5f;
                            break;
                        case Graph3DRullerDirects.Left:
                            Zoffset = Info.RullerLen;
                            break;
                    }
                    break;
                case Graph3DAxies.Y:
                    switch (Info.RullerDirect1)
                    {
                        case Graph3DRullerDirects.Both:
                            Zoffset = Info.RullerLen * 0.5f;
                            break;
                        case Graph3DRullerDirects.Left:
                            Zoffset = Info.RullerLen;
                            break;
                    }
                    switch (Info.RullerDirect2)
                    {
                        case Graph3DRullerDirects.Both:
                            Xoffset = Info.RullerLen * 0.5f;
                            break;
                        case Graph3DRullerDirects.Left:
                            Xoffset = Info.RullerLen;
                            break;
                    }
                break;
                case Graph3DAxies.Z:
                    switch (Info.RullerDirect1)
                    {
                        case Graph3DRullerDirects.Both:
                            Xoffset = Info.RullerLen * 0.5f;
                            break;
                        case Graph3DRullerDirects.Left:
                            Xoffset = Info.RullerLen;
                            break;
                    }
                    switch (Info.RullerDirect2)
                    {
                        case Graph3DRullerDirects.Both:
                            Yoffset = Info.RullerLen * 0.5f;
                            break;
                        case Graph3DRullerDirects.Left:
                            Yoffset = Info.RullerLen;
                            break;
                    }
                break;
            }
            if (Info.TextInfo != null)
            { 
                switch (Info.TextInfo.FontDirect)
                {
                    case Graph3DAxies.X:
                        DrawText(gr, Text, Point, Info.TextInfo, Xoffset);
                        break;
                    case Graph3DAxies.Y:
                        DrawText(gr, Text, Point, Info.TextInfo, Yoffset);
                        break;
                    case Graph3DAxies.Z:
                        DrawText(gr, Text, Point, Info.TextInfo, Zoffset);
                        break;
                }
            }
        }
        /// <summary>
        /// 다각형 그리기(4개 점)
        /// </summary>
        private void DrawPolygon(Graphics gr, Brush Color, PointF X1, PointF X2, PointF X3, PointF X4, float Penwidth, Brush EdgeColor)
        {
            // Fills first and then outlines, so the edge stays visible. This overload creates its
            // own Pen from the edge brush and width.
            gr.FillPolygon(Color, new[] { X1, X2, X3, X4 });
            gr.DrawPolygon(new Pen(EdgeColor, Penwidth), new[] { X1, X2, X3, X4 });
        }
        /// <summary>
        /// 다각형
        /// </summary>
        private void DrawPolygon(Graphics gr, Brush Color, PointF X1, PointF X2, PointF X3, PointF X4, Pen PP)
        {
            gr.FillPolygon(Color, new[] { X1, X2, X3, X4 });
            gr.DrawPolygon(PP, new[] { X1, X2, X3, X4 });
        }
        /// <summary>
        /// 다각형
        /// </summary>
        private void DrawPolygon(Graphics gr, Brush Color, PointF X1, PointF X2, PointF X3, Pen PP)
        {
            // Triangle overload, used by the filled wire frames.
            gr.FillPolygon(Color, new[] { X1, X2, X3 });
            gr.DrawPolygon(PP, new[] { X1, X2, X3 });

        }
        private void DrawPolygon(Graphics gr, Brush Color, PointF[] XX, Pen PP)
        {
            gr.FillPolygon(Color, XX);
            gr.DrawPolygon(PP, XX);

        }
        /// <summary>
        /// Graph Coordinate 2D Position to 3D
        /// </summary>
        public void DrawLine(Graphics gr, Graph3DVector Start, Graph3DVector End, Brush Color, float Thickness = 1)
        {
            // Projects both ends and draws a straight screen line between them, creating a new Pen
            // per call.
            gr.DrawLine(new Pen(Color, Thickness), Vector3TransPointF(Start), Vector3TransPointF(End));
        }
        /// <summary>
        /// Graph Coordinate 2D Position to 3D
        /// </summary>
        public void DrawLine(Graphics gr, Graph3DVector Start, Graph3DVector End, Pen PP)
        {
            gr.DrawLine(PP, Vector3TransPointF(Start), Vector3TransPointF(End));
        }
        public void DrawText(Graphics gr, string Text, float Size, string Font, Brush Color, Graph3DVector Point)
        {
            // Font size scales with ZOOM, and the string's top-left corner is placed on the
            // projected point.
            gr.DrawString(Text, new System.Drawing.Font(Font, Size * ZOOM), Color, Vector3TransPointF(Point));
        }
        public void DrawText(Graphics gr, string Text, Graph3DVector Point, RullerTextInfo3D Info,float Offset)
        {
            // Nothing is drawn when Info is null or text display is off.
            if (Info == null) return;
            if (!Info.isTextShow) return;
            // Font size scales with zoom and is given in points.
            System.Drawing.Font Finfo = new System.Drawing.Font(Info.FontName, Info.FontSize * ZOOM, FontStyle.Regular,GraphicsUnit.Point);
            var Size = gr.MeasureString(Text, Finfo);
            // Total shift in virtual units, applied backward along the FontDirect axis below.
            var ALLOffset = Info.FontOffset + Offset;
            var Xoffset = 0f ;
            var Yoffset = 0f ;
            // Left and Right alignment shift the centred text by half its width. After a
            // 180-degree flip below, these shifts are negated.
            switch(Info.XAlign)
            {
                case Graph3DTextXAlignments3D.Center:
                    break;
                case Graph3DTextXAlignments3D.Left:
                    Xoffset = -Size.Width / 2;
                    break;
                case Graph3DTextXAlignments3D.Right:
                    Xoffset = Size.Width / 2;
                    break;
            }
            switch(Info.YAlign)
            {
                case Graph3DTextYAlignments3D.Center:
                    break;
                case Graph3DTextYAlignments3D.Bottom:
                    Yoffset = -Size.Height / 2;
                    break;
                case Graph3DTextYAlignments3D.Top:
                    Yoffset = Size.Height / 2;
                    break;
            }
            var rad = 0f;
            Graph3DVector StartD = new Graph3DVector(0, 0, 0);
            Graph3DVector EndD = new Graph3DVector(1, 0, 0);
            float Angle = 0f;
            // StartD is the screen direction of one unit step along the FontDirect axis, found by
            // projecting the origin and the point one unit along that axis.
            switch (Info.FontDirect)
            {
                case Graph3DAxies.X:
                    Point.X = Point.X - ALLOffset;
                    var A =Vector3TransPointF(new Graph3DVector(0, 0, 0));
                    var C = Vector3TransPointF(new Graph3DVector(1, 0, 0));
                    StartD.X = C.X - A.X;
                    StartD.Y = C.Y - A.Y;
                    break;
                case Graph3DAxies.Y:
                    Point.Y = Point.Y - ALLOffset;
                    var B =Vector3TransPointF(new Graph3DVector(0, 0, 0));
                    var D = Vector3TransPointF(new Graph3DVector(0, 1, 0));
                    StartD.X = D.X - B.X;
                    StartD.Y = D.Y - B.Y;
                    break;
                case Graph3DAxies.Z:
                    Point.Z = Point.Z - ALLOffset;
                    var E = Vector3TransPointF(new Graph3DVector(0, 0, 0));
                    var F = Vector3TransPointF(new Graph3DVector(0, 0, 1));
                    StartD.X = F.X - E.X;
                    StartD.Y = F.Y - E.Y;
                    break;
            }

            // Angle is the angle between that screen direction and +X, treated as radians, and
            // lies between 0 and pi. When the direction points up on screen (negative Y), it is
            // replaced by 2 pi minus itself. An axis pointing straight up gives 90 degrees, which
            // becomes 270.
            if (!StartD.Equals(new Graph3DVector(0, 0, 0))) Angle = (float)Graph3DVector.Angle(StartD, EndD);
            if (StartD.Y < 0) Angle += 2 * ((float)Math.PI - Angle);
            rad = Angle * 180 / (float)Math.PI;
            rad += Info.FontAngle;
            // Angles in (90, 270] would draw the text upside down, so it is turned by 180 degrees.
            // 270 becomes 90, and an axis pointing left, at 180, becomes 0.
            if(rad > 90 && rad <= 270)
            {
                rad -= 180;
                Xoffset = -Xoffset;
                Yoffset = -Yoffset;
            }

            var realP = Vector3TransPointF(Point);
            // Drawn centred on the projected point; ResetTransform afterwards clears all
            // transforms on gr.
            gr.TranslateTransform(realP.X, realP.Y);
            gr.RotateTransform(rad);
            gr.DrawString(Text, Finfo, Info.FontColor, new PointF(Xoffset - Size.Width / 2, Yoffset - Size.Height / 2));
            gr.ResetTransform();


        }
        /// <summary>
        /// The six edges form a closed loop through every box corner except (min, min, min) and
        /// (max, max, max).
        /// </summary>
        private void DrawEdge(Graphics gr, Brush Color)
        {
            DrawLine(gr, new Graph3DVector(VirtXMax, VirtYmin, VirtZmin), new Graph3DVector(VirtXMax, VirtYmin, VirtZMax), Color);
            DrawLine(gr, new Graph3DVector(VirtXmin, VirtYmin, VirtZMax), new Graph3DVector(VirtXMax, VirtYmin, VirtZMax), Color);
            DrawLine(gr, new Graph3DVector(VirtXmin, VirtYmin, VirtZMax), new Graph3DVector(VirtXmin, VirtYMax, VirtZMax), Color);
            DrawLine(gr, new Graph3DVector(VirtXmin, VirtYMax, VirtZmin), new Graph3DVector(VirtXmin, VirtYMax, VirtZMax), Color);
            DrawLine(gr, new Graph3DVector(VirtXmin, VirtYMax, VirtZmin), new Graph3DVector(VirtXMax, VirtYMax, VirtZmin), Color);
            DrawLine(gr, new Graph3DVector(VirtXMax, VirtYmin, VirtZmin), new Graph3DVector(VirtXMax, VirtYMax, VirtZmin), Color);
        }
        #endregion
        #region "대수표(로그 눈금자)"

        /// <summary>
        /// Chooses the scale case from the signs of the range and sets integer decade bounds for
        /// it. For Min 3 and Max 2000, LargeLog is ceil(3.30) = 4 and SmallLog is floor(0.48) = 0,
        /// giving four decades. For None (Max below Min) only LogType and isReverse change.
        /// </summary>
        public void SetLog(LogInfo CurLogInfo, float Min, float Max, bool isReverse)
        {
            CurLogInfo.LogType = GetScaleRange(Min, Max);
            CurLogInfo.isReverse = isReverse;
            switch (CurLogInfo.LogType)
            {
                case Graph3DLogScaleRange.AllLargeNumber://시작 >> 끝 증가

                    CurLogInfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    CurLogInfo.SmallLog = (int)Math.Floor(Math.Log10(Min));
                    CurLogInfo.LogCount = CurLogInfo.LargeLog - CurLogInfo.SmallLog;
                    CurLogInfo.TotCount = CurLogInfo.LogCount;
                    break;
                // With zero as the lower end, DefLogCount decades end at LargeLog and one extra
                // slot holds zero, so TotCount is DefLogCount + 1.
                case Graph3DLogScaleRange.ZeroAndPositive://시작(0.0)  >> 끝 증가
                    CurLogInfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    CurLogInfo.LogCount = CurLogInfo.DefLogCount;
                    CurLogInfo.SmallLog = CurLogInfo.LargeLog - CurLogInfo.LogCount;
                    CurLogInfo.TotCount = CurLogInfo.LogCount + 1;
                    break;
                case Graph3DLogScaleRange.PositiveAndNegative://음수 큼  0 양수 >> 끝 증가
                    // Both signs get DefLogCount decades each, plus two slots around zero. For Min
                    // -50, Max 500 and DefLogCount 2: LargeLog 3, SmallLog 1, NegativSmallLog -2,
                    // NegativLargeLog 0 and TotCount 6.
                    CurLogInfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    CurLogInfo.NegativSmallLog = (-1) * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    CurLogInfo.LogCount = CurLogInfo.DefLogCount;
                    CurLogInfo.NegativLogCount = CurLogInfo.DefLogCount;
                    CurLogInfo.SmallLog = CurLogInfo.LargeLog - CurLogInfo.LogCount;
                    CurLogInfo.NegativLargeLog = CurLogInfo.NegativSmallLog + CurLogInfo.NegativLogCount;
                    CurLogInfo.TotCount = CurLogInfo.LogCount + CurLogInfo.NegativLogCount + 2;
                    break;
                case Graph3DLogScaleRange.ZeroAndNegative://음수 큼  >> 0 끝
                    CurLogInfo.NegativSmallLog = (-1) * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    CurLogInfo.NegativLogCount = CurLogInfo.DefLogCount;
                    CurLogInfo.NegativLargeLog = CurLogInfo.NegativSmallLog + CurLogInfo.NegativLogCount;
                    CurLogInfo.TotCount = CurLogInfo.NegativLogCount + 1;
                    break;
                case Graph3DLogScaleRange.AllNegative://음수 큼  >> 음수 작음
                    // Negative bounds are stored as negated exponents of the magnitudes. Min -5000
                    // and Max -3 give NegativSmallLog -4 and NegativLargeLog 0, which is four
                    // decades.
                    CurLogInfo.NegativLargeLog = (-1) * (int)Math.Floor(Math.Log10(Math.Abs(Max)));
                    CurLogInfo.NegativSmallLog = (-1) * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    CurLogInfo.NegativLogCount = CurLogInfo.NegativLargeLog - CurLogInfo.NegativSmallLog;
                    CurLogInfo.TotCount = CurLogInfo.NegativLogCount;
                    break;
            }
        }

        public void DrawLogRuller(Graphics gr, LogInfo LogData, bool isReverse,float FontSize = 10,bool isShift = false, bool FirstDraw = true)
        {
            CoreDrawLogRuller(gr, LogData, isReverse, isShift, FirstDraw, FontSize);
        }

        private void CoreDrawLogRuller(Graphics gr, LogInfo Linfo, bool isReverse,bool isShift,bool FirstDraw, float FontSize = 10)
        {
            List<float> AxisValues = new List<float>();
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.AllLargeNumber:
                case Graph3DLogScaleRange.ZeroAndPositive:
                    for (int Y = Linfo.SmallLog; Y < Linfo.LargeLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    
                    break;
                case Graph3DLogScaleRange.PositiveAndNegative:
                    for (int Y = Linfo.SmallLog; Y < Linfo.LargeLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    for (int Y = -Linfo.NegativLargeLog; Y < -Linfo.NegativSmallLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = -k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    break;
                case Graph3DLogScaleRange.ZeroAndNegative:
                case Graph3DLogScaleRange.AllNegative:
                    for (int Y = -Linfo.NegativLargeLog; Y < -Linfo.NegativSmallLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = -k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    break;
            }
            // Draws one large red tick per slot boundary along the whole axis, starting at the
            // minimum corner. TotCount + 1 ticks split the axis into TotCount equal slots, so with
            // DeltaX 200 and four decades the ticks fall every 50 units. Small ticks are hidden.
            var Ruller = new RullerDrawInfo3D();
            Ruller.RullerType = Linfo.Axies;
            Ruller.LargeRuller.RullerShow = true;
            Ruller.LargeRuller.RullerCount = Linfo.TotCount + 1;
            Ruller.LargeRuller.RullerType = Linfo.Axies;
            Ruller.LargeRuller.RullerLen = 10;
            Ruller.LargeRuller.RullerDirect1 = Graph3DRullerDirects.Right;
            Ruller.LargeRuller.RullerDirect2 = Graph3DRullerDirects.None;
            Ruller.LargeRuller.RullerColor = Brushes.Red;

            Ruller.SmallRuller.RullerShow = false;
            Ruller.SmallRuller.RullerLen = 4;
            Ruller.SmallRuller.RullerColor = Brushes.Red;
            Ruller.SmallRuller.RullerDirect1 = Graph3DRullerDirects.Left;
            Ruller.SmallRuller.RullerDirect2 = Graph3DRullerDirects.None;

            Ruller.LargeRuller.TextInfo.FontSize = FontSize;
            if (isShift) { Ruller.LargeRuller.TextInfo.FontOffset = -50f;  }
            else { Ruller.LargeRuller.TextInfo.FontOffset = 50f; }
            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    DrawAxisRuller(gr, new Graph3DVector(0, 0, 0), new Graph3DVector(DeltaX, 0, 0), Ruller, Linfo.Axies);
                    Ruller.LargeRuller.TextInfo.FontDirect = Graph3DAxies.Z;
                    break;
                case Graph3DAxies.Y:
                    DrawAxisRuller(gr, new Graph3DVector(0, 0, 0), new Graph3DVector(0, DeltaY, 0), Ruller, Linfo.Axies);
                    Ruller.LargeRuller.TextInfo.FontDirect = Graph3DAxies.Z;
                    break;
                case Graph3DAxies.Z:
                    DrawAxisRuller(gr, new Graph3DVector(0, 0, 0), new Graph3DVector(0, 0, DeltaZ), Ruller, Linfo.Axies);
                    Ruller.LargeRuller.TextInfo.FontDirect = Graph3DAxies.X;
                    break;
            }
        }
        public void DrawLogPlaneGridLine(Graphics gr, LogInfo LogData)
        {
            CoreDrawLogPlaneGridLine(gr, LogData);
        }
        /// <summary>
        /// Draws the decade lines on the two faces that share the log axis as a plane grid with
        /// TotCount intervals and no small lines. It then adds minor lines at 2 to 9 times each
        /// power of ten in range, placed by VirtLog.
        /// </summary>
        private void CoreDrawLogPlaneGridLine(Graphics gr,LogInfo Linfo)
        {
            AxisPlaneRuller XYP = new AxisPlaneRuller();
            AxisPlaneRuller XZP = new AxisPlaneRuller();
            XYP.LargeRullerCount = Linfo.TotCount + 1;
            XZP.LargeRullerCount = Linfo.TotCount + 1;
            // A SmallRullerCount of 0 gives B = 1 in DrawPlaneGridLine, so its inner loop draws no
            // small lines.
            XYP.SmallRullerCount = 0;
            XZP.SmallRullerCount = 0;
            switch(Linfo.Axies)
            {
                case Graph3DAxies.X:
                    XYP.RullerType = Graph3DRullerTypes.X1;
                    XZP.RullerType = Graph3DRullerTypes.Y1;
                    break;
                case Graph3DAxies.Y:
                    XYP.RullerType = Graph3DRullerTypes.X2;
                    XZP.RullerType = Graph3DRullerTypes.Z1;
                    break;
                case Graph3DAxies.Z:
                    XYP.RullerType = Graph3DRullerTypes.Y2;
                    XZP.RullerType = Graph3DRullerTypes.Z2;
                    break;
            }
            DrawPlaneGridLine(gr, XYP);
            DrawPlaneGridLine(gr, XZP);
            List<float> AxisValues = new List<float>();
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.AllLargeNumber:
                case Graph3DLogScaleRange.ZeroAndPositive:
                    // For SmallLog 0 and LargeLog 2, the minor values are 2 to 9 and 20 to 90,
                    // sixteen lines in all.
                    for (int Y = Linfo.SmallLog; Y < Linfo.LargeLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    
                    break;
                case Graph3DLogScaleRange.PositiveAndNegative:
                    for (int Y = Linfo.SmallLog; Y < Linfo.LargeLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    // Negative minors use exponents from -NegativLargeLog up to, but not
                    // including, -NegativSmallLog, and negate k * 10^Y.
                    for (int Y = -Linfo.NegativLargeLog; Y < -Linfo.NegativSmallLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = -k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    break;
                case Graph3DLogScaleRange.ZeroAndNegative:
                case Graph3DLogScaleRange.AllNegative:
                    for (int Y = -Linfo.NegativLargeLog; Y < -Linfo.NegativSmallLog; Y++)
                    {
                        for (int k = 2; k < 10; k++)
                        {
                            float Data = -k * (float)Math.Pow(10, Y);
                            AxisValues.Add(VirtLog(Data, Linfo));
                        }
                    }
                    break;
            }
            DrawPlaneGridLog(gr, AxisValues, Linfo.Axies);
        }
        /// <summary>
        /// Labels each power of ten on the log axis, plus zero where the case has a zero slot, and
        /// returns each label's value and virtual position. With isDrawing false, the loops only
        /// collect the list. FirstNumberTextDraw false skips the first label of the case's
        /// sequence, or for ZeroAndPositive the zero label.
        /// </summary>
        public List<ValueAndPoint> DrawLogNumberText(Graphics gr, RullerTextInfo3D Textinfo,LogInfo Linfo,bool isReverse, bool isAxisShift, bool FirstNumberTextDraw,bool isDrawing = true,string TextFormat = "")
        {
            List<ValueAndPoint> List = new List<ValueAndPoint>();
            var XZD = new Graph3DVector(0, 0, 0);
            RullerInfo3D Ruller = new RullerInfo3D();
            Ruller.TextInfo = Textinfo;
            switch (Linfo.LogType)
            {
                    
                case Graph3DLogScaleRange.AllLargeNumber:
                    int by = Linfo.SmallLog;
                    if (!FirstNumberTextDraw) by++;
                    // With SmallLog 0 and LargeLog 3, this labels 1, 10, 100 and 1000.
                    for (; by <= Linfo.LargeLog; by++)
                    {
                        var Data = (float)Math.Pow(10, by);
                        var RD = VirtVec(Data, Linfo, isAxisShift) + XZD;
                        if(isDrawing) DrawRullerText(gr, Data.ToString(TextFormat), RD, Ruller);
                        var Before = new ValueAndPoint();
                        Before.Value = Data;
                        Before.Pos = RD;
                        List.Add(Before);
                    }
                    break;
                case Graph3DLogScaleRange.ZeroAndPositive:
                    for (int k = Linfo.SmallLog; k <= Linfo.LargeLog; k++)
                    {
                        var Data = (float)Math.Pow(10, k);
                        var RD = VirtVec(Data, Linfo, isAxisShift) + XZD;
                        if(isDrawing) DrawRullerText(gr, Data.ToString(TextFormat), RD, Ruller);
                        var Before = new ValueAndPoint();
                        Before.Value = Data;
                        Before.Pos = RD;
                        List.Add(Before);
                    }
                    if (FirstNumberTextDraw)
                    {
                        var Data = 0f;
                        var RD = VirtVec(Data, Linfo, isAxisShift) + XZD;
                        if (isDrawing) DrawRullerText(gr, Data.ToString(TextFormat), RD, Ruller);
                        var Before = new ValueAndPoint();
                        Before.Value = Data;
                        Before.Pos = RD;
                        List.Add(Before);
                    }
                    break;
                case Graph3DLogScaleRange.PositiveAndNegative:
                    var fI = Linfo.SmallLog;
                    if (!FirstNumberTextDraw) fI++;
                    for (; fI <= Linfo.LargeLog; fI++)
                    {
                        var Data = (float)Math.Pow(10, fI);
                        var RD = VirtVec(Data, Linfo, isAxisShift) + XZD;
                        if (isDrawing) DrawRullerText(gr, Data.ToString(TextFormat), RD, Ruller);
                        var Before = new ValueAndPoint();
                        Before.Value = Data;
                        Before.Pos = RD;
                        List.Add(Before);

                    }
                    DrawRullerText(gr, "0", VirtVec(0, Linfo, isAxisShift) + XZD, Ruller);

                    

                    for (int k = -Linfo.NegativLargeLog; k < -Linfo.NegativSmallLog; k++)
                    {
                        // Negative decades: for NegativLargeLog 0 and NegativSmallLog -2, k runs
                        // through 0 and 1, giving -1 and -10.
                        var Data = -(float)Math.Pow(10, k);
                        var RD = VirtVec(Data, Linfo, isAxisShift) + XZD;
                        if (isDrawing) DrawRullerText(gr, Data.ToString(TextFormat), RD, Ruller);
                        var Before = new ValueAndPoint();
                        Before.Value = Data;
                        Before.Pos = RD;
                        List.Add(Before);
                    }
                    break;
                case Graph3DLogScaleRange.ZeroAndNegative:
                    var Datad = 0f;
                    var RDd = VirtVec(Datad, Linfo, isAxisShift) + XZD;
                    if (isDrawing) DrawRullerText(gr, Datad.ToString(TextFormat), RDd, Ruller);
                    var Beforef = new ValueAndPoint();
                    Beforef.Value = Datad;
                    Beforef.Pos = RDd;
                    List.Add(Beforef);
                    var by2 = -Linfo.NegativLargeLog;
                    if (!FirstNumberTextDraw) by2++;
                    for (; by2 < -Linfo.NegativSmallLog; by2++)
                    {
                        Datad = -(float)Math.Pow(10, by2);
                        RDd = VirtVec(Datad, Linfo, isAxisShift) + XZD;
                        if (isDrawing) DrawRullerText(gr, Datad.ToString(TextFormat), RDd, Ruller);
                        Beforef = new ValueAndPoint();
                        Beforef.Value = Datad;
                        Beforef.Pos = RDd;
                        List.Add(Beforef);
                    }
                    break;

                case Graph3DLogScaleRange.AllNegative:
                    var by3 = -Linfo.NegativLargeLog;
                    if (!FirstNumberTextDraw) by3++;
                    for (; by3 < -Linfo.NegativSmallLog; by3++)
                    {
                        var Data = -(float)Math.Pow(10, by3);
                        var RD = VirtVec(Data, Linfo, isAxisShift) + XZD;
                        if (isDrawing) DrawRullerText(gr, Data.ToString(TextFormat), RD, Ruller);
                        var Before = new ValueAndPoint();
                        Before.Value = Data;
                        Before.Pos = RD;
                        List.Add(Before);
                    }
                    break;
            }
             
            return List;
        }

        /// <summary>
        /// Virtual coordinate of a data value on a log axis. log10 of the value is mapped linearly
        /// onto the axis, with exponent ranges that leave room for zero and negative slots where
        /// the case has them. isReverse negates the result.
        /// </summary>
        public float VirtLog(float Data,LogInfo Linfo)
        {
            float Result = 0;
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.AllLargeNumber:
                    // SmallLog to LargeLog fill the whole axis. With 0 and 4 and an X length of
                    // 200, 100 maps to 0 and 1000 maps to 50.
                    Result = ValueTransPointF((float)Math.Log10(Data),Linfo.Axies,Linfo.SmallLog,Linfo.LargeLog);
                    break;
                case Graph3DLogScaleRange.ZeroAndPositive:
                    // The range starts one decade lower, at SmallLog - 1. Zero, and values whose
                    // exponent is below that, sit at the axis minimum.
                    if(Data == 0) Result = 0 - Lengths(Linfo.Axies) / 2;
                    else
                    {
                        var Log = (float)Math.Log10(Data);
                        if (Log < Linfo.SmallLog - 1) Result = 0 - Lengths(Linfo.Axies) / 2;
                        else
                        {
                            Result = ValueTransPointF(Log, Linfo.Axies, Linfo.SmallLog - 1, Linfo.LargeLog);
                        }
                    }
                    break;
                case Graph3DLogScaleRange.PositiveAndNegative:
                    // NZ is the zero position, NegativLogCount + 1 slots out of TotCount from the
                    // minimum. With length 200, DefLogCount 2 and TotCount 6, NZ = -100 + 200 * 3
                    // / 6 = 0.
                    float NZ = 0 - Lengths(Linfo.Axies) / 2 + (Lengths(Linfo.Axies) * (Linfo.NegativLogCount + 1) / (float)Linfo.TotCount);
                    if(Data == 0)
                    {
                        Result = NZ;
                    }
                    else if (Data > 0)
                    {
                        float Log = (float)Math.Log10(Data);
                        if (Log < Linfo.SmallLog - 1) Result = NZ;
                        else
                        {
                            // The positive exponent range is widened downward by NegativLogCount +
                            // 2 decades, so it spans TotCount decades and the positive part begins
                            // just past the zero slot.
                            Result = ValueTransPointF(Log, Linfo.Axies, Linfo.SmallLog - 2 - Linfo.NegativLogCount, Linfo.LargeLog);
                        }
                    }
                    else
                    {
                        // Negative values use minus the log of their magnitude, mapped over a
                        // range widened upward by LogCount + 2, which again spans TotCount
                        // decades.
                        float Log = -1 * (float)Math.Log10(-Data);
                        if (Log > Linfo.NegativLargeLog + 1) Result = NZ;
                        else
                        {
                            Result = ValueTransPointF(Log, Linfo.Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 2 + Linfo.LogCount);
                        }
                    }
                    break;
                case Graph3DLogScaleRange.ZeroAndNegative:
                    // When the range ends at zero from below, zero sits at the axis maximum.
                    if (Data == 0) Result = Lengths(Linfo.Axies) / 2 ;
                    else
                    {
                        var Log = -1 * (float)Math.Log10(-Data);
                        if (Log > Linfo.NegativLargeLog + 1) Result = Lengths(Linfo.Axies) / 2;
                        else
                        {
                            Result = ValueTransPointF(Log, Linfo.Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                        }
                    }
                    break;
                case Graph3DLogScaleRange.AllNegative:
                    Result = ValueTransPointF(-1 * (float)Math.Log10(-Data), Linfo.Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog);
                    break;
            }
            if (Linfo.isReverse) Result = -Result;
            return Result;
        }
        /// <summary>
        /// Inverse of VirtLog: the virtual coordinate is mapped back to an exponent over the same
        /// range, and 10 is raised to it. Passing isReverse for all three flags is enough because
        /// only the flag for Axies is read.
        /// </summary>
        public float VirtTransLog(float Value,Graph3DAxies Axies ,LogInfo Linfo)
        {
            float Result = 0;
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.AllLargeNumber:
                    Result = (float)Math.Pow(10, PointTransValueF(Value, Axies, Linfo.SmallLog, Linfo.LargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    break;
                case Graph3DLogScaleRange.ZeroAndPositive:
                    // Only exactly the zero end of the axis reads back as 0. The comparison is
                    // exact, so a nearby coordinate yields a small power of ten instead.
                    if(Value == VirtMin(Axies) && !Linfo.isReverse || Value == VirtMax(Axies) && Linfo.isReverse)
                    {
                        Result = 0;
                    }
                    else
                    {
                        Result = (float)Math.Pow(10, PointTransValueF(Value, Axies, Linfo.SmallLog - 1, Linfo.LargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                    break;
                case Graph3DLogScaleRange.PositiveAndNegative:
                    // The slot index along the axis, 0 to TotCount, decides the sign: from
                    // NegativLogCount + 1 upward is the positive part. LargeLog - TotCount equals
                    // SmallLog - 2 - NegativLogCount, the lower end that VirtLog used.
                    if(PointTransValueF(Value,Axies,0,Linfo.TotCount, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse) >= Linfo.NegativLogCount + 1)
                    {
                        Result = (float)Math.Pow(10, PointTransValueF(Value, Axies, Linfo.LargeLog - Linfo.TotCount, Linfo.LargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                    else
                    {
                        Result = -(float)Math.Pow(10, -1 * PointTransValueF(Value, Axies, Linfo.NegativSmallLog, Linfo.NegativSmallLog + Linfo.TotCount, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                    break;
                case Graph3DLogScaleRange.ZeroAndNegative:
                    if (Value == VirtMax(Axies) && !Linfo.isReverse || Value == VirtMin(Axies) && Linfo.isReverse)
                    {
                        Result = 0;
                    }
                    else
                    {
                        Result = -(float)Math.Pow(10, -1 * PointTransValueF(Value, Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                break;
                case Graph3DLogScaleRange.AllNegative:
                    Result = -(float)Math.Pow(10, -1 * PointTransValueF(Value, Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Converts one row for log axes. Each log coordinate goes to its virtual position with
        /// VirtLog and back into linear value units with PointTransValueF, so the plot methods'
        /// linear map places it at that position. Linear axes are copied unchanged into a new row.
        /// </summary>
        public DataPoint3Ds VirtLog(DataPoint3Ds Data, LogInfo Xlog, LogInfo Ylog, LogInfo Zlog)
        {
            DataPoint3Ds Result = new DataPoint3Ds();
            if (Zlog.isLog) Result.ZData = PointTransValueF(VirtLog((float)Data.ZData,Zlog), Graph3DAxies.Z, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
            else Result.ZData = (float)Data.ZData;
            Result.ValueDatas = new List<DataPoint3D>();
            if (!Xlog.isLog && !Ylog.isLog)
            {
                foreach (var d in Data.ValueDatas)
                {
                    var Result2 = new DataPoint3D();
                    Result2.XData = (float)d.XData;
                    Result2.YData = (float)d.YData;
                    Result.ValueDatas.Add(Result2);
                }
            }
            else if (Xlog.isLog && !Ylog.isLog)
            {
                foreach (var d in Data.ValueDatas)
                {
                    var Result2 = new DataPoint3D();
                    Result2.XData = PointTransValueF(VirtLog((float)d.XData, Xlog), Graph3DAxies.X, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
                    Result2.YData = (float)d.YData;
                    Result.ValueDatas.Add(Result2);
                }
            }
            else if (!Xlog.isLog && Ylog.isLog)
            {
                foreach (var d in Data.ValueDatas)
                {
                    var Result2 = new DataPoint3D();
                    Result2.XData = (float)d.XData;
                    Result2.YData = PointTransValueF(VirtLog((float)d.YData, Ylog), Graph3DAxies.Y, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
                    Result.ValueDatas.Add(Result2);
                }
            }
            else if (Xlog.isLog && Ylog.isLog)
            {
                foreach (var d in Data.ValueDatas)
                {
                    var Result2 = new DataPoint3D();
                    Result2.XData = PointTransValueF(VirtLog((float)d.XData, Xlog), Graph3DAxies.X, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
                    Result2.YData = PointTransValueF(VirtLog((float)d.YData, Ylog), Graph3DAxies.Y, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
                    Result.ValueDatas.Add(Result2);
                }
            }
            return Result;
        }
        /// <summary>
        /// When no axis is logarithmic, the input list itself is returned; otherwise a new list of
        /// converted rows is returned.
        /// </summary>
        public List<DataPoint3Ds> TransLog(List<DataPoint3Ds> Datas,LogInfo XData, LogInfo YData,LogInfo ZData)
        {
            List<DataPoint3Ds> Result = new List<DataPoint3Ds>();
            if(XData.isLog == false && YData.isLog == false && ZData.isLog == false)
            {
                return Datas;
            }
            foreach (var D in Datas) Result.Add(VirtLog(D, XData, YData, ZData));
            return Result;
        }

        #region "대수표 함수"
        /// <summary>
        /// Full virtual length of an axis; None gives 0.
        /// </summary>
        private float Lengths(Graph3DAxies Axies)
        {
            switch (Axies)
            {
                case Graph3DAxies.X:
                    return DeltaX;
                case Graph3DAxies.Y:
                    return DeltaY;
                case Graph3DAxies.Z:
                    return DeltaZ;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Position of a log label on an axis edge, at the minimum of the other two axes. isShift
        /// moves it to the maximum Z side for X and Y, and to the maximum X side for Z.
        /// </summary>
        private Graph3DVector VirtVec(float Data,LogInfo Linfo, bool isShift = false)
        {
            Graph3DVector vec = new Graph3DVector();
            switch(Linfo.Axies)
            {
                case Graph3DAxies.X:
                    if (isShift)
                    {
                        vec = new Graph3DVector(VirtLog(Data, Linfo), -DeltaY / 2, DeltaZ / 2);
                    }
                    else
                    {
                        vec = new Graph3DVector(VirtLog(Data, Linfo), -DeltaY / 2, -DeltaZ / 2);
                    }
                break;
                
                case Graph3DAxies.Y:
                if(isShift)
                {
                    vec = new Graph3DVector(-DeltaX / 2, VirtLog(Data, Linfo), DeltaZ / 2);
                }
                else
                {
                    vec = new Graph3DVector(-DeltaX / 2, VirtLog(Data, Linfo), -DeltaZ / 2);
                }
                break;
                case Graph3DAxies.Z:
                if(isShift)
                {
                    vec = new Graph3DVector(DeltaX / 2, -DeltaY / 2, VirtLog(Data, Linfo) );
                }
                else
                {
                    vec = new Graph3DVector(-DeltaX / 2, -DeltaY / 2, VirtLog(Data, Linfo));
                }
                break;
            }
            return vec;
        }
        /// <summary>
        /// For each position, draws two black lines on minimum faces: for X on the minimum-Z and
        /// minimum-Y faces, for Y on the minimum-Z and minimum-X faces, and for Z on the minimum-X
        /// and minimum-Y faces. A Pen is created for each line.
        /// </summary>
        private void DrawPlaneGridLog(Graphics gr,List<float> PointList,Graph3DAxies Axies)
        {
            switch (Axies)
            {
                case Graph3DAxies.X:
                    foreach (var item in PointList)
                    {
                        Graph3DVector StartXYD = new Graph3DVector(item, -DeltaY / 2, -DeltaZ / 2);
                        Graph3DVector EndXYD = new Graph3DVector(item, DeltaY / 2, -DeltaZ / 2);
                        Graph3DVector StartXZD = new Graph3DVector(item, -DeltaY / 2, DeltaZ / 2);
                        DrawLine(gr, StartXYD, EndXYD, new Pen(Brushes.Black, 1));
                        DrawLine(gr, StartXYD, StartXZD, new Pen(Brushes.Black, 1));
                    }
                    break;
                case Graph3DAxies.Y:
                    foreach (var item in PointList)
                    {
                        Graph3DVector StartXZD = new Graph3DVector(-DeltaX / 2, item, -DeltaZ / 2);
                        Graph3DVector EndXZD = new Graph3DVector(DeltaX / 2, item, -DeltaZ / 2);
                        Graph3DVector StartXYD = new Graph3DVector(-DeltaX / 2, item, DeltaZ / 2);
                        DrawLine(gr, StartXZD, EndXZD, new Pen(Brushes.Black, 1));
                        DrawLine(gr, StartXZD, StartXYD, new Pen(Brushes.Black, 1));
                    }
                    break;
                case Graph3DAxies.Z:
                    foreach (var item in PointList)
                    {
                        Graph3DVector StartZXD = new Graph3DVector(-DeltaX / 2, -DeltaY / 2, item);
                        Graph3DVector EndZXD = new Graph3DVector(-DeltaX / 2, DeltaY / 2, item);
                        Graph3DVector StartZYD = new Graph3DVector(DeltaX / 2, -DeltaY / 2, item);
                        DrawLine(gr, StartZXD, EndZXD, new Pen(Brushes.Black, 1));
                        DrawLine(gr, StartZXD, StartZYD, new Pen(Brushes.Black, 1));
                    }
                    break;
            }
        }
        /// <summary>
        /// The order of the tests matters. Min 0 is checked before Max 0, so a range of 0 to 0 is
        /// ZeroAndPositive. Same-sign ranges split by Min's sign, and anything else spans zero.
        /// </summary>
        private Graph3DLogScaleRange GetScaleRange(float Min, float Max)
        {
            var Result = Graph3DLogScaleRange.AllLargeNumber;
            if (Max < Min)
            {
                Result = Graph3DLogScaleRange.None;
            }
            else
            {
                if (Min == 0)
                {
                    Result = Graph3DLogScaleRange.ZeroAndPositive;
                }
                else if (Max == 0)
                {
                    Result = Graph3DLogScaleRange.ZeroAndNegative;
                }
                else if (Min * Max > 0)
                {
                    if (Min > 0)
                    {
                        Result = Graph3DLogScaleRange.AllLargeNumber;
                    }
                    else
                    {
                        Result = Graph3DLogScaleRange.AllNegative;
                    }
                }
                else
                {
                    Result = Graph3DLogScaleRange.PositiveAndNegative;
                }
            }
            return Result;
        }

        /// <summary>
        /// Virtual minimum of an axis; None gives 0. VirtTransLog compares against it to find the
        /// zero end.
        /// </summary>
        public float VirtMin(Graph3DAxies A)
        {
            switch(A)
            {
                case Graph3DAxies.X :
                    return VirtXmin;
                case Graph3DAxies.Y:
                    return VirtYmin;
                case Graph3DAxies.Z:
                    return VirtZmin;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Virtual maximum of an axis; None gives 0.
        /// </summary>
        public float VirtMax(Graph3DAxies A)
        {
            switch (A)
            {
                case Graph3DAxies.X:
                    return VirtXMax;
                case Graph3DAxies.Y:
                    return VirtYMax;
                case Graph3DAxies.Z:
                    return VirtZMax;
                default:
                    return 0;
            }
        }

        #endregion
        #endregion
        #region "Event"
        /// <summary>
        /// Event data carrying the camera position as it stands at the end of CameraCalCul.
        /// </summary>
        public class CameraChange : EventArgs
        {
            public Graph3DVector CamPosition;
            public CameraChange(Graph3DVector m_CamPosition)
            {
                CamPosition = m_CamPosition;
            }
        }
        public delegate void CameraChangeEventHandler(CameraChange e);
        /// <summary>
        /// Raised by CameraCalCul after each recalculation; the handler receives no sender
        /// argument.
        /// </summary>
        public event CameraChangeEventHandler CameraChangeEvent;
        #endregion
        #endregion
        #endregion
        #region Finalize
        ~Graph3DMathClass()
        {
        }
        #endregion
    }
}
