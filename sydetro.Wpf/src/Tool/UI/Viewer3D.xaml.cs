/*
 * Wraps a HelixToolkit viewport (the XAML element view, exposed as Main) with XAML scene loading,
 * camera and light setup, transform editing, primitive drawing, WPF animations and scatter-style
 * fast drawing. Loaded content is moved into Main.Children and listed in _LoadObject, while drawn
 * primitives are recorded in DrawItems under a Key and Group that the lookup, modify, remove and
 * animation methods search. Transform editing first turns a model's Transform into a
 * Transform3DGroup, then replaces or appends a translate, scale or axis-matched rotate transform
 * inside it. Animation start and stop methods share fields such as rotateTransform, sc,
 * beforeScale and ttran, so each stop acts on the state left by the most recent matching start.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using sydetro.Wpf.Tool.Builder;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;

namespace sydetro.Wpf.Tool.UI
{
    public partial class Viewer3D : UserControl
    {
        #region "Variable & Class"
        /// <summary>
        /// Kept as a Chart3D but cast to ScatterChart3D by both FastDraw overloads, which reuse
        /// this one instance: each call sets its data count with SetDataNo and then fills vertices
        /// 0 to n-1 before reading the meshes back.
        /// </summary>
        private Chart3D scatterChart = new ScatterChart3D();
        /// <summary>
        /// Turns the mesh list from a scatter chart into the Model3D that every FastDraw-style
        /// method assigns to a new ModelVisual3D; all of them share this instance.
        /// </summary>
        private FastModel3D model3d = new FastModel3D();
        /// <summary>
        /// Overwritten with a fresh ScatterPlotItem for each point in the FastDraw overloads, so
        /// afterwards it holds only the last point handed to the chart.
        /// </summary>
        private ScatterPlotItem plotItem;
        private List<ModelVisual3D> PointArray = new List<ModelVisual3D>();
        private ArrayList meshs;
        /// <summary>
        /// LoadMedelCore appends every visual it moves into the viewport. ClearAll assigns a new
        /// list rather than emptying this one, so a list reference taken earlier through LoadObject
        /// keeps its old entries.
        /// </summary>
        private List<ModelVisual3D> _LoadObject = new List<ModelVisual3D>();
        /// <summary>
        /// LoadMedelCore sets this on a full open (isOpen true) to the visual taken from the file;
        /// GetMainLocation and SetMainLocation act on it and do nothing while it is null.
        /// </summary>
        private ModelVisual3D _TopObject = null;
        /// <summary>
        /// LoadMedelCore sets this when a file is added without clearing (isOpen false), so it
        /// names the most recently added visual while TopObject keeps the first scene.
        /// </summary>
        private ModelVisual3D _LastObject = null;
        /// <summary>
        /// Camera read from the last fully opened Viewport3D file. LoadFile resets it to null
        /// before every parse, so after a file without a camera, or after an additive load,
        /// CameraReset falls back to CameraInit.
        /// </summary>
        private Camera _FileCamera = null;
        /// <summary>
        /// Initial value only; the constructor replaces it with Silver through the Background
        /// property, which also pushes the brush to the viewport.
        /// </summary>
        private Brush _Background = new SolidColorBrush(Colors.White);
        /// <summary>
        /// Used as the end coordinate of each axis line and as the label position; with 100 the X
        /// line runs from (0,0,0) to (100,0,0) and its label sits at that end.
        /// </summary>
        private int _ShowAxisSize = 100;  //0일경우 보이지 않음.
        private bool _ShowAxis = false;   //Line XYZ표시여부.
        /// <summary>
        /// Together with an attached debugger, this flag turns on the diagnostic overlays at load,
        /// enables the F9 camera-code export and shows the full exception text when a file fails to
        /// load.
        /// </summary>
        private bool _isAdmin = false;    //일반 개금자 
        #endregion
        #region "Propertys"
        /// <summary>
        /// Returns the viewport declared in the XAML. Every scene, camera and light operation in
        /// this control goes through it, and it is null until InitializeComponent has run.
        /// </summary>
        public HelixViewport3D Main
        {
            get { return view; }
        }
        /// <summary>
        /// Returns the live list, so callers see later additions until ClearAll swaps in a new
        /// list.
        /// </summary>
        public List<ModelVisual3D> LoadObject
        {
            get { return _LoadObject; }
        }
        public ModelVisual3D TopObject
        {
            get { return _TopObject; }
            set { _TopObject = value; }
        }
        public ModelVisual3D LastObject
        {
            get { return _LastObject; }
            set { _LastObject = value; }
        }
        /// <summary>
        /// Read from the viewport on each call, so it reflects whatever camera CameraInit or
        /// ApplyCamera last installed rather than a stored copy.
        /// </summary>
        public ProjectionCamera Camera
        {
            get { return Main.Camera; }
        }
        public Camera FileCamera
        {
            get { return _FileCamera; }
        }
        /// <summary>
        /// Hides UserControl.Background with new: assigning it paints the viewport, not the control
        /// itself. Assigning the brush already stored does nothing, because the comparison is by
        /// reference.
        /// </summary>
        public new Brush Background
        {
            get { return _Background; }
            set
            {
                if (_Background != value)
                {
                    _Background = value;
                    Main.Background = _Background;
                }
            }
        }
        /// <summary>
        /// A change resizes or rebuilds the axis visual through CheckAxis; setting the same value
        /// skips that work.
        /// </summary>
        public int ShowAxisSize
        {
            get { return _ShowAxisSize; }
            set
            {
                if (_ShowAxisSize != value)
                {
                    _ShowAxisSize = value;
                    CheckAxis();
                }
            }
        }
        /// <summary>
        /// Switching this calls CheckAxis, which either builds the axis visual or removes it from
        /// the viewport.
        /// </summary>
        public bool ShowAxis
        {
            get { return _ShowAxis; }
            set
            {
                if (_ShowAxis != value)
                {
                    _ShowAxis = value;
                    CheckAxis();
                }
            }
        }
        /// <summary>
        /// This and the following Show* properties store nothing locally; they read and write the
        /// viewport's own flags, so reading them returns the viewport's current state.
        /// </summary>
        public bool ShowFieldOfView
        {
            get { return Main.ShowFieldOfView; }
            set { Main.ShowFieldOfView = value; }
        }
        public bool ShowTriangleCountInfo
        {
            get { return Main.ShowTriangleCountInfo; }
            set { Main.ShowTriangleCountInfo = value; }
        }
        public bool ShowViewCube
        {
            get { return Main.ShowViewCube; }
            set { Main.ShowViewCube = value; }
        }
        public bool ShowCameraInfo
        {
            get { return Main.ShowCameraInfo; }
            set { Main.ShowCameraInfo = value; }
        }
        public bool ShowCoordinateSystem
        {
            get { return Main.ShowCoordinateSystem; }
            set { Main.ShowCoordinateSystem = value; }
        }
        /// <summary>
        /// Must be set before the control raises Loaded for the overlays to be switched on, since
        /// UserControl_Loaded checks it only once.
        /// </summary>
        public bool isAdmin
        {
            get { return _isAdmin; }
            set { _isAdmin = value; }
        }
        public bool ShowFrameRate
        {
            get { return Main.ShowFrameRate; }
            set { Main.ShowFrameRate = value; }
        }
        #endregion
        public Viewer3D()
        {
            // Construction order: build the XAML tree so view exists, push the Silver background,
            // clear the scene and install the default camera, then add default lights. Lights come
            // after ClearAll because ClearAll empties Main.Children, which is where
            // SetupDefaultLight puts its light visual.
            InitializeComponent();
            // Goes through the property setter, so the brush also reaches the viewport and
            // replaces the field's initial white brush.
            Background = Brushes.Silver;
            ClearAll(true);
            // HaveLight finds no light right after the clear above, so the default light set is
            // added here.
            SetupDefaultLight();
            Main.IsHeadLightEnabled = true;
            // The handler fires only while the control or one of its children has keyboard focus,
            // as with any WPF key event.
            this.KeyDown += UserControl1_KeyDown;
        }
        #region "유저 키"
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // With a debugger attached or isAdmin set, every overlay flag and ShowAxis receive
            // true in one chained assignment; setting ShowAxis runs CheckAxis, which draws the
            // axis lines and labels.
            if ((System.Diagnostics.Debugger.IsAttached == true) || (isAdmin == true))
            {
                //화면의 정보를 표시합니다.
                ShowFrameRate = ShowCoordinateSystem = ShowCameraInfo = ShowViewCube = ShowTriangleCountInfo = ShowFieldOfView = ShowAxis = true;
            }
        }
        private void UserControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Writes every key press to the console, whether or not the F9 branch runs.
            Console.WriteLine(e.Key.ToString());
            // F9 counts only on the press (KeyStates.Down) and only with a debugger attached or
            // isAdmin set; it writes the current camera as C# code for an object named viewer3D1
            // to a fixed file and opens that file through iasm.Process.RunNotePad.
            if (((System.Diagnostics.Debugger.IsAttached == true) || (isAdmin == true)) && (e.Key == Key.F9) && (e.KeyStates == KeyStates.Down))
            {
                string xamlFile = "c:\\Viewer3dCode.txt";
                iasm.File.SaveText(xamlFile, CameraCode("viewer3D1"));
                iasm.Process.RunNotePad(xamlFile);
            }

        }
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion
        #region "Color Opacity Controls" 

        #region "Class 변경"
        /// <summary>
        /// 모든 Class의 Opacity설정.
        /// </summary>
        /// <param name="opacity"></param>
        public void MakeAllOpacity(double opacity)
        {
            // Walks each top-level visual of the viewport and hands it to the Visual3D overload,
            // which recurses through content and children, so lights and drawn primitives are
            // visited too.
            for (int i = 0; i < Main.Children.Count; i++)
            {
                Visual3D v3d = Main.Children[i];
                MakeAllOpacity(v3d, opacity);
            }
        }
        /// <summary>
        /// Visual3D에 대한 최적화된 Class.
        /// </summary>
        /// <param name="v3d"></param>
        /// <param name="opacity"></param>
        public void MakeAllOpacity(Visual3D v3d, double opacity)
        {
            // Depth-first: the visual's own Content first, then each child visual in order. The
            // cast requires every visited visual to be a ModelVisual3D or a subclass of it.
            ModelVisual3D mv3d = (ModelVisual3D)v3d;

            if (mv3d.Content != null)
                MakeAllOpacity_LoopModel3D(mv3d.Content, opacity);

            for (int i = 0; i < mv3d.Children.Count; i++)
                MakeAllOpacity(mv3d.Children[i], opacity);
        }
        /// <summary>
        /// Model3D에 대한 최적화된 Class.
        /// </summary>
        /// <param name="m3d"></param>
        /// <param name="opacity"></param>
        public void MakeAllOpacity_LoopModel3D(Model3D m3d, double opacity)
        {
            // Types are compared exactly, so only Model3DGroup and GeometryModel3D are handled;
            // lights and any other Model3D pass through unchanged. Nested groups recurse to any
            // depth.
            System.Type ty = m3d.GetType();

            if (ty == typeof(Model3DGroup))
            {
                Model3DGroup m3d_Group = (Model3DGroup)m3d;

                for (int i = 0; i < m3d_Group.Children.Count; i++)
                {
                    if (m3d_Group.Children[i].GetType() == typeof(GeometryModel3D))
                    {
                        GeometryModel3D gm3d = (GeometryModel3D)m3d_Group.Children[i];
                        MakeAllOpacity_LoopGeometryModel3D(gm3d, opacity);
                    }
                    else if (m3d_Group.Children[i].GetType() == typeof(Model3DGroup))
                    {
                        MakeAllOpacity_LoopModel3D(m3d_Group.Children[i], opacity);
                    }
                }
            }
            else if (ty == typeof(GeometryModel3D))
            {
                GeometryModel3D gm3d = (GeometryModel3D)m3d;
                MakeAllOpacity_LoopGeometryModel3D(gm3d, opacity);
            }
        }
        /// <summary>
        /// GeometryModel3D에 대한 최저화된 Class.
        /// </summary>
        /// <param name="gm3d"></param>
        /// <param name="opacity"></param>
        public void MakeAllOpacity_LoopGeometryModel3D(GeometryModel3D gm3d, double opacity)
        {
            // Front and back materials get the same treatment. A MaterialGroup is opened one level
            // and its children handed to MakeAllOpacity_LoopMaterial; a lone DiffuseMaterial or
            // SpecularMaterial goes there directly; any other material type, such as
            // EmissiveMaterial, is left as is.
            if (gm3d.Material != null)
            {
                System.Type ty = gm3d.Material.GetType();

                if (ty == typeof(MaterialGroup))
                {
                    MaterialGroup mg = (MaterialGroup)gm3d.Material;

                    for (int i = 0; i < mg.Children.Count; i++)
                    {
                        Material mt = mg.Children[i];
                        MakeAllOpacity_LoopMaterial(mt, opacity);
                    }
                }
                else if (ty == typeof(DiffuseMaterial) || ty == typeof(SpecularMaterial))
                {
                    MakeAllOpacity_LoopMaterial(gm3d.Material, opacity);
                }
                else
                {

                }
            }

            // A null BackMaterial skips this block, so one-sided models keep only their front
            // material changed.
            if (gm3d.BackMaterial != null)
            {
                System.Type ty = gm3d.BackMaterial.GetType();

                if (ty == typeof(MaterialGroup))
                {
                    MaterialGroup mg = (MaterialGroup)gm3d.BackMaterial;

                    for (int i = 0; i < mg.Children.Count; i++)
                    {
                        Material mt = mg.Children[i];
                        MakeAllOpacity_LoopMaterial(mt, opacity);
                    }
                }
                else if (ty == typeof(DiffuseMaterial) || ty == typeof(SpecularMaterial))
                {
                    MakeAllOpacity_LoopMaterial(gm3d.BackMaterial, opacity);
                }
                else
                {

                }
            }
        }
        /// <summary>
        /// Materrial에 대한 최저화된 Class.
        /// </summary>
        /// <param name="mt"></param>
        /// <param name="opacity"></param>
        public void MakeAllOpacity_LoopMaterial(Material mt, double opacity)
        {
            // Only DiffuseMaterial and SpecularMaterial brushes are changed; a MaterialGroup
            // nested inside another MaterialGroup arrives here and is ignored.
            System.Type ty = mt.GetType();

            if (ty == typeof(DiffuseMaterial))
            {
                DiffuseMaterial dm = ((DiffuseMaterial)mt);

                // A sealed (frozen) brush cannot be modified, so it is skipped; the return ends
                // only this call, so the caller still visits the remaining materials.
                if (dm.Brush.IsSealed) return;

                try
                {
                    // The inequality check avoids a change notification when the opacity already
                    // matches; any exception from the set is swallowed, so one odd brush does not
                    // stop the walk.
                    if (dm.Brush.Opacity != opacity)
                        dm.Brush.Opacity = opacity;
                }
                catch { }
            }

            else if (ty == typeof(SpecularMaterial))
            {
                SpecularMaterial sm = ((SpecularMaterial)mt);

                // Same rules as the diffuse branch: frozen brushes are skipped and failures while
                // setting opacity are swallowed.
                if (sm.Brush.IsSealed) return;

                try
                {
                    if (sm.Brush.Opacity != opacity)
                        sm.Brush.Opacity = opacity;
                }
                catch { }
            }
        }
        #endregion
        #endregion
        #region "FileOpen Propertys"
        /// <summary>
        ///  파일 오픈.
        /// </summary>
        /// <param name="xamlFile">파일 이름.</param>
        /// <param name="isOpen">전체 오픈 유무.</param>
        /// <param name="OnCamera">설정할 카메라 형식.</param>
        /// <returns></returns>
        public List<Model3D> LoadFile(string xamlFile, bool isOpen = true, Brush m_Background = null, LoadCameraMode OnCamera = LoadCameraMode.NotReloadCamera,bool CopyPlaneDistance = false)
        {
            // Loads a XAML scene in these steps: apply the optional background, check the file,
            // build a ParserContext rooted at the file's folder, optionally clear the scene,
            // parse, move content in through LoadMedelCore, set the camera by OnCamera, and finish
            // with SetupScene on a full open. LoadMedelCore returns its list without entries, so
            // the loaded visuals are reached through LoadObject, TopObject and LastObject rather
            // than through the return value.
            List<Model3D> MeshArr = new List<Model3D>();

            // Applied before the file check, so the background changes even when the path is null
            // or the file is missing.
            if (m_Background != null)
                Background = m_Background;

            // A null path or a missing file returns the empty list without any message; the second
            // argument to iasm.File.FileExist is passed as true.
            if (xamlFile != null && iasm.File.FileExist(xamlFile, true))
            {
                // BaseUri is set to the file's directory so relative references inside the XAML,
                // such as image sources, resolve next to the file. UriKind.Absolute requires this
                // directory string to form an absolute URI, and this runs before the try block, so
                // a failure here reaches the caller.
                string directoryPath = iasm.File.GetFilePath(xamlFile);
                ParserContext pc = new ParserContext();
                pc.BaseUri = new Uri(directoryPath, UriKind.Absolute);


                // The stream stays open while XamlReader parses it and the using block closes it
                // afterwards, on success or failure.
                using (FileStream fileStream = File.OpenRead(xamlFile))
                {
                    if (isOpen)
                    {
                        // Clearing happens before parsing, so a file that fails to parse still
                        // leaves the viewport empty. Every mode other than NotReloadCamera also
                        // reinstalls the default camera here.
                        ClearAll(OnCamera != LoadCameraMode.NotReloadCamera);

                        // Both are cleared so that on a full open neither reference points into
                        // the removed scene.
                        TopObject = null;
                        LastObject = null;
                    }
                    try
                    {
                        // Reset on every load, additive ones included; LoadMedelCore stores a new
                        // camera only on a full open, so afterwards this holds either that file's
                        // camera or null.
                        _FileCamera = null;

                        // LoadMedelCore handles roots of type Model3DGroup, Viewport3D, or a
                        // Viewbox wrapping a Viewport3D; a root of any other type adds nothing to
                        // the scene.
                        object xamlObjectOriginal = XamlReader.Load(fileStream, pc);

                        MeshArr = LoadMedelCore(xamlObjectOriginal, isOpen);

                        // CopyPlaneDistance becomes ApplyCamera's includeFieldOfView: true copies
                        // the file's near and far planes (and field of view for a perspective
                        // camera), false resets the planes to 0.1 and infinity.
                        if (OnCamera == LoadCameraMode.LoadCameraOption)
                        {
                            ApplyCamera(_FileCamera, CopyPlaneDistance);
                        }
                        // Runs on every ReloadCamera load, additive ones included, and replaces
                        // any camera installed above with the fixed default.
                        if(OnCamera == LoadCameraMode.ReloadCamera)
                        {
                            CameraInit();
                        }
                        // Interaction and overlay settings are applied only on a full open; an
                        // additive load keeps the current ones.
                        if (isOpen)
                            SetupScene();
                    }
                    catch (Exception e)
                    {
                        // Any exception from parsing or loading ends up here; with a debugger
                        // attached or isAdmin set the full exception text is shown, otherwise only
                        // a generic message.
                        if ((System.Diagnostics.Debugger.IsAttached == true) || (isAdmin == true))
                        {
                            MessageBox.Show(ExtensionObject.ToTrim(e, ""), "XML 로딩 오류", MessageBoxButton.OK, MessageBoxImage.Stop);
                        }
                        else
                        {
                            MessageBox.Show(fileStream?.ToString() + " 파일 로딩중 오류가 발생하였습니다.", "XML 로딩 오류", MessageBoxButton.OK, MessageBoxImage.Stop);
                        }
                    }
                }
            }

            return MeshArr;
        }
        public void InitAll()
        {
            // ClearAll without arguments leaves the camera alone, so CameraInit resets it here.
            // Neither call re-adds the default lights.
            ClearAll();
            CameraInit();
        }
        protected List<Model3D> LoadMedelCore(object source, bool isOpen)
        {
            // Moves parsed XAML content into the viewport. A Model3DGroup root is wrapped in a new
            // ModelVisual3D and added; a Viewport3D root, or a Viewbox whose child is a
            // Viewport3D, gives up its first ModelVisual3D child. Type checks are exact, so
            // subclasses of these types add nothing. The returned list is created empty and
            // returned as is.
            List<Model3D> Mods = new List<Model3D>();
            System.Type ty = source.GetType();

            if (ty == typeof(Model3D) || ty == typeof(Model3DGroup))
            {
                // This branch registers the visual in _LoadObject but leaves TopObject and
                // LastObject unchanged.
                ModelVisual3D modelRoot = new ModelVisual3D();
                modelRoot.Content = (Model3D)source;
                Main.Children.Add(modelRoot);
                _LoadObject.Add(modelRoot);
            }
            else if (ty == typeof(Viewport3D) || ty == typeof(Viewbox))
            {
                Viewport3D visual = null;

                if (ty == typeof(Viewbox))
                {
                    Viewbox vb = (Viewbox)source;

                    if (vb.Child.GetType() == typeof(Viewport3D))
                    {
                        visual = (Viewport3D)vb.Child;
                    }
                }
                else
                {
                    visual = (Viewport3D)source;
                }

                // The file's camera is kept only on a full open, so an additive load never changes
                // the camera that CameraReset restores.
                if (visual.Camera != null & isOpen)
                {
                    _FileCamera = visual.Camera;
                }

                // The viewport's resource dictionary is replaced wholesale by the file's, so
                // resources from an earlier load are dropped, even on an additive load.
                if (visual.Resources != null)
                {
                    Main.Resources = visual.Resources;
                }

                // Scans the root's children in order and moves only the first one whose type is
                // exactly ModelVisual3D; each child of another type before it shows a message box,
                // and children after it are ignored because of the break.
                for (int i = 0; i < visual.Children.Count; i++)
                {
                    Visual3D v3d = visual.Children[i];
                    System.Type v3ty = v3d.GetType();

                    if (v3ty == typeof(ModelVisual3D))
                    {
                        ModelVisual3D _mv3d = (ModelVisual3D)v3d;

                        // The child must leave the parsed Viewport3D first, because a Visual3D can
                        // have only one parent and adding it to Main while still attached would
                        // throw.
                        visual.Children.Remove(_mv3d);

                        // On an additive load, lights inside the new content's child visuals are
                        // stripped so they do not add to the lighting already in the scene; a full
                        // open keeps the file's lights.
                        if (isOpen == false)
                            RemoveLight(_mv3d);

                        Main.Children.Add(_mv3d);

                        // A full open makes this the main object for location edits; an additive
                        // load records it as LastObject instead.
                        if (isOpen)
                        {
                            TopObject = _mv3d;
                        }
                        else
                        {
                            LastObject = _mv3d;
                        }

                        _LoadObject.Add(_mv3d);

                        break;
                    }
                    else
                    {
                        MessageBox.Show("특이 케이스 Xaml 입니다. ViewBox로 시작하며, 첫 Children이 ModelVisual3D가 아니므로 처리가 필요합니다.");
                    }
                }
            }

            return Mods;
        }
        public void CameraSetPlaneDistince(Camera cam)
        {
            // Near plane 0.1 and far plane infinity keep close and distant geometry from being
            // clipped. Any camera that is not exactly an OrthographicCamera is cast to
            // PerspectiveCamera, so the argument must be one of these two types.
            System.Type ty = cam.GetType();

            if (ty == typeof(OrthographicCamera))
            {
                OrthographicCamera oth = (OrthographicCamera)cam;
                oth.NearPlaneDistance = 0.1;
                oth.FarPlaneDistance = double.PositiveInfinity;
            }
            else
            {
                PerspectiveCamera per = (PerspectiveCamera)cam;
                per.NearPlaneDistance = 0.1;
                per.FarPlaneDistance = double.PositiveInfinity;
            }
        }
        public void CameraInit()
        {
            // Replaces the viewport camera with a new default camera and then sets its clip planes
            // through CameraSetPlaneDistince.
            bool isOth = false; //Change Camera Type..

            if (isOth)
            {
                Main.Camera = new OrthographicCamera();
                Main.Camera.UpDirection = new Vector3D(0, 1, 0);
                Main.Camera.Position = new Point3D(0, 0, 0);
                Main.Camera.LookDirection = new Vector3D(0, 0, -25);
            }
            else
            {
                // The default sits at (2,16,20) and looks along (-2,-16,-20), the exact negative
                // of its position, so position plus direction is (0,0,0) and the camera aims at
                // the origin with +Z as up.
                Main.Camera = new PerspectiveCamera();
                Main.Camera.LookDirection = new Vector3D(-2, -16, -20);
                Main.Camera.UpDirection = new Vector3D(0, 0, 1);
                Main.Camera.Position = new Point3D(2, 16, 20);
            }

            // Applied to every default camera, so its clip planes match the ones ApplyCamera uses
            // when plane distances are not copied.
            CameraSetPlaneDistince(Main.Camera);
        }
        public void CameraReset(bool includeFieldOfView = false)
        {
            // With no camera stored from a file, the fixed default camera is used; otherwise a
            // fresh copy of the file camera is installed, so repeated resets return to the same
            // view even after the user has rotated or zoomed.
            if (_FileCamera == null)
            {
                CameraInit();
                return;
            }

            ApplyCamera(_FileCamera, includeFieldOfView);
        }
        public void ApplyCamera(Camera cam, bool includeFieldOfView = false)
        {
            // Builds a new camera of the same type and copies direction, up vector and position
            // into it instead of installing cam itself, so later interaction changes only the copy
            // and the stored file camera stays intact for CameraReset. Anything not exactly
            // OrthographicCamera is treated as PerspectiveCamera.
            System.Type ty = cam.GetType();

            if (ty == typeof(OrthographicCamera))
            {
                OrthographicCamera cam_ = (OrthographicCamera)cam;
                OrthographicCamera ncam = null;
                ncam = new OrthographicCamera();
                // The new camera is installed before its properties are filled in; since it is the
                // same object, the values set below still take effect.
                Main.Camera = ncam;

                ncam.LookDirection = cam_.LookDirection;
                ncam.UpDirection = cam_.UpDirection;
                ncam.Position = cam_.Position;

                // With includeFieldOfView the source camera's plane distances are kept; otherwise
                // the 0.1 to infinity defaults apply.
                if (includeFieldOfView)
                {
                    ncam.FarPlaneDistance = cam_.FarPlaneDistance;
                    ncam.NearPlaneDistance = cam_.NearPlaneDistance;
                }
                else
                {
                    CameraSetPlaneDistince(ncam);
                }
                
            }
            else
            {
                PerspectiveCamera pcam = (PerspectiveCamera)cam;
                PerspectiveCamera ncam = null;
                ncam = new PerspectiveCamera();
                Main.Camera = ncam;
                
                ncam.LookDirection = pcam.LookDirection;
                ncam.UpDirection = pcam.UpDirection;
                ncam.Position = pcam.Position;

                // FieldOfView is copied only here; otherwise the new camera keeps the
                // PerspectiveCamera default.
                if (includeFieldOfView)
                {
                    ncam.FarPlaneDistance = pcam.FarPlaneDistance;
                    ncam.NearPlaneDistance = pcam.NearPlaneDistance;
                    ncam.FieldOfView = pcam.FieldOfView;
                }else
                {
                    CameraSetPlaneDistince(ncam);
                }
            }
        }
        #endregion

        #region "범위 제어"

        public void ApplyTransform(ModelVisual3D md, Vector3D Location, Vector3D Scale, Vector3D Angle)
        {
            // Each helper appends a missing transform to the end of the model's group, so on a
            // model with no transforms the group ends up as translate, scale, then X, Y and Z
            // rotations, and a Transform3DGroup applies its children in that order. Calling
            // SetLocation first also gives the rotation helpers the TranslateTransform3D they read
            // when replacing existing rotations.
            SetLocation(md, Location);
            SetScale(md, Scale);
            SetRotateXYZ(md, Angle.X, Angle.Y, Angle.Z);
        }
        /// <summary>
        /// Xaml에서 변환된 Class의 Location정보를 Vector3d정보로 변환합니다.
        /// </summary>
        /// <param name="md">변환할 Class.</param>
        /// <returns></returns>
        public Vector3D GetLocation(ModelVisual3D md)
        {
            // Reading also edits the model: a null Transform becomes an empty group and a single
            // transform is wrapped in one, as in the setters. With no TranslateTransform3D the
            // result is (0,0,0).
            Vector3D res = new Vector3D(0, 0, 0);

            if (md.Transform == null) md.Transform = new Transform3DGroup();

            System.Type ty = md.Transform.GetType();
            Transform3DGroup trGp = null;

            // Wrapping keeps the old transform as the group's first child, so its effect is
            // unchanged while the helpers can add siblings after it.
            if (ty != typeof(Transform3DGroup))
            {
                Transform3DGroup newGp = new Transform3DGroup();
                newGp.Children.Add(md.Transform);
                md.Transform = newGp;
            }

            trGp = (Transform3DGroup)md.Transform;

            int indexLocationTrans = -1;
            TranslateTransform3D LocTrans = null;

            // The loop does not stop at a match, so with two TranslateTransform3D children the
            // last one's offset is returned. Types are matched exactly.
            for (int i = 0; i < trGp.Children.Count; i++)
            {
                Transform3D tr3d = trGp.Children[i];

                if (tr3d.GetType() == typeof(TranslateTransform3D))
                {
                    LocTrans = (TranslateTransform3D)tr3d;
                    indexLocationTrans = i;
                }
            }

            if (LocTrans != null)
            {
                res = new Vector3D(LocTrans.OffsetX, LocTrans.OffsetY, LocTrans.OffsetZ);
            }

            return res;
        }
        /// <summary>
        /// 메인오브젝트의 Location정보를 제공합니다.
        /// </summary>
        /// <returns></returns>
        public Vector3D GetMainLocation()
        {
            // Returns a zero vector while no file has been fully opened, or after TopObject is set
            // to null.
            Vector3D r = new Vector3D();

            if (TopObject != null)
                r = GetLocation(TopObject);

            return r;
        }
        public TranslateTransform3D SetMainLocation(Vector3D Pointer)
        {
            // The return value is null in every case; callers that need the new
            // TranslateTransform3D use SetLocation directly.
            if (TopObject != null)
                SetLocation(TopObject, Pointer);

            return null;
        }
        public TranslateTransform3D SetLocation(ModelVisual3D md, Vector3D Pointer)
        {
            // Wraps the offset in a new TranslateTransform3D; the given vector is the absolute
            // offset, not a move relative to the current one.
            TranslateTransform3D Trans = new TranslateTransform3D(Pointer);
            return SetLocation(md, Trans);
        }
        /// <summary>
        /// ModelVisual3D에 TranslateTransform3D값을 변경시킵니다.
        /// </summary>
        /// <param name="md"></param>
        /// <param name="Trans"></param>
        public TranslateTransform3D SetLocation(ModelVisual3D md, TranslateTransform3D Trans)
        {
            // A null model returns null without change. An existing translate, the last one in the
            // group, is replaced at the same index so ordering is kept; otherwise the new one is
            // appended. Example: a group [Scale, Translate(1,0,0)] with Trans (5,0,0) becomes
            // [Scale, Translate(5,0,0)].
            if (md == null) return null;

            if (md.Transform == null) md.Transform = new Transform3DGroup();

            System.Type ty = md.Transform.GetType();
            Transform3DGroup trGp = null;

            if (ty != typeof(Transform3DGroup))
            {
                Transform3DGroup newGp = new Transform3DGroup();
                newGp.Children.Add(md.Transform);
                md.Transform = newGp;
            }

            trGp = (Transform3DGroup)md.Transform;

            int indexLocationTrans = -1;
            TranslateTransform3D LocTrans = null;

            for (int i = 0; i < trGp.Children.Count; i++)
            {
                Transform3D tr3d = trGp.Children[i];

                if (tr3d.GetType() == typeof(TranslateTransform3D))
                {
                    LocTrans = (TranslateTransform3D)tr3d;
                    indexLocationTrans = i;
                }
            }

            if (LocTrans == null)
            {
                // Appending puts the translate after any existing scale or rotation, so it is
                // applied last and moves the already scaled and rotated model.
                trGp.Children.Add(Trans); //Create
            }
            else
            {
                if (indexLocationTrans >= 0)
                    trGp.Children[indexLocationTrans] = Trans; //Add
            }

            return Trans;
        }

        /// <summary>
        /// Xaml에서 변환된 Class의 Scale정보를 Vector3d정보로 변환합니다.
        /// </summary>
        /// <param name="md">변환할 Class.</param>
        /// <returns></returns>
        public Vector3D GetScale(ModelVisual3D md)
        {
            // Returns (0,0,0), not (1,1,1), when the model has no ScaleTransform3D, so feeding
            // that result straight into SetScale would collapse an unscaled model to zero size.
            // Like GetLocation it normalizes the Transform into a group, and with several scales
            // the last one wins.
            Vector3D res = new Vector3D();

            if (md.Transform == null) md.Transform = new Transform3DGroup();

            System.Type ty = md.Transform.GetType();
            Transform3DGroup trGp = null;

            if (ty != typeof(Transform3DGroup))
            {
                Transform3DGroup newGp = new Transform3DGroup();
                newGp.Children.Add(md.Transform);
                md.Transform = newGp;
            }

            trGp = (Transform3DGroup)md.Transform;

            TranslateTransform3D LocTrans = null;
            int LocationIndex = -1;
            ScaleTransform3D SclTrans = null;

            for (int i = 0; i < trGp.Children.Count; i++)
            {
                Transform3D tr3d = trGp.Children[i];

                if (tr3d.GetType() == typeof(ScaleTransform3D))
                {
                    SclTrans = (ScaleTransform3D)tr3d;
                    LocationIndex = i;
                }
                else if (tr3d.GetType() == typeof(TranslateTransform3D))
                {
                    LocTrans = (TranslateTransform3D)tr3d;
                }
            }

            if (SclTrans != null)
            {
                res = new Vector3D(SclTrans.ScaleX, SclTrans.ScaleY, SclTrans.ScaleZ);
            }

            return res;
        }
        /// <summary>
        /// Model에 Scale변경 .
        /// </summary>
        /// <param name="md"></param>
        /// <param name="Scale"></param> 
        public ScaleTransform3D SetScale(ModelVisual3D md, Vector3D Scale)
        {
            // Builds the new scale from the vector, then either appends it or swaps it in for the
            // existing scale at the same index.
            ScaleTransform3D Trans_Scale = new ScaleTransform3D();
            Trans_Scale.ScaleX = Scale.X;
            Trans_Scale.ScaleY = Scale.Y;
            Trans_Scale.ScaleZ = Scale.Z;

            if (md.Transform == null) md.Transform = new Transform3DGroup();

            System.Type ty = md.Transform.GetType();
            Transform3DGroup trGp = null;

            if (ty != typeof(Transform3DGroup))
            {
                Transform3DGroup newGp = new Transform3DGroup();
                newGp.Children.Add(md.Transform);
                md.Transform = newGp;
            }

            trGp = (Transform3DGroup)md.Transform;

            TranslateTransform3D LocTrans = null;
            int LocationIndex = -1;
            ScaleTransform3D SclTrans = null;

            for (int i = 0; i < trGp.Children.Count; i++)
            {
                Transform3D tr3d = trGp.Children[i];

                if (tr3d.GetType() == typeof(ScaleTransform3D))
                {
                    SclTrans = (ScaleTransform3D)tr3d;
                    LocationIndex = i;
                }
                else if (tr3d.GetType() == typeof(TranslateTransform3D))
                {
                    LocTrans = (TranslateTransform3D)tr3d;
                }
            }

            // A first scale is centered on the middle of the content's untransformed bounds.
            // Example: bounds with X -5 and SizeX 10 give CenterX -5 + 10/2 = 0. A null Content
            // centers it on the origin.
            if (SclTrans == null)
            {
                if (md.Content != null)
                {
                    Trans_Scale.CenterX = md.Content.Bounds.X + (md.Content.Bounds.SizeX / 2);
                    Trans_Scale.CenterY = md.Content.Bounds.Y + (md.Content.Bounds.SizeY / 2);
                    Trans_Scale.CenterZ = md.Content.Bounds.Z + (md.Content.Bounds.SizeZ / 2);
                }
                else
                {
                    Trans_Scale.CenterX = 0;
                    Trans_Scale.CenterY = 0;
                    Trans_Scale.CenterZ = 0;
                }
                trGp.Children.Add(Trans_Scale);
            }
            else
            {
                // Replacing an existing scale takes its center from the translate offset when the
                // group holds one, else from the old scale's center. Example: a group
                // [Translate(3,0,0), Scale] gets the new scale centered at (3,0,0).
                if (LocationIndex >= 0)
                {
                    if (LocTrans != null)
                    {
                        Trans_Scale.CenterX = LocTrans.OffsetX;
                        Trans_Scale.CenterY = LocTrans.OffsetY;
                        Trans_Scale.CenterZ = LocTrans.OffsetZ;
                    }
                    else
                    {
                        Trans_Scale.CenterX = SclTrans.CenterX;
                        Trans_Scale.CenterY = SclTrans.CenterY;
                        Trans_Scale.CenterZ = SclTrans.CenterZ;
                    }

                    trGp.Children[LocationIndex] = Trans_Scale;
                }
            }
            return Trans_Scale;
        }
        /// <summary>
        /// Xaml에서 변환된 Class의 RotateXYZ정보를 Vector3d정보로 변환합니다.
        /// </summary>
        /// <param name="md">변환할 Class.</param>
        /// <returns></returns>
        public Vector3D GetRotateXYZ(ModelVisual3D md)
        {
            // Each AxisAngleRotation3D is classified by which axis components are zero: Y and Z
            // zero means the X rotation, X and Z zero the Y rotation, X and Y zero the Z rotation.
            // Angles come back in degrees as stored, and a missing rotation reads as 0.
            Vector3D res = new Vector3D();
            AxisAngleRotation3D X_Rot = null;
            AxisAngleRotation3D Y_Rot = null;
            AxisAngleRotation3D Z_Rot = null;

            if (md.Transform == null) md.Transform = new Transform3DGroup();

            System.Type ty = md.Transform.GetType();
            Transform3DGroup trGp = null;

            if (ty != typeof(Transform3DGroup))
            {
                Transform3DGroup newGp = new Transform3DGroup();
                newGp.Children.Add(md.Transform);
                md.Transform = newGp;
            }

            trGp = (Transform3DGroup)md.Transform;

            // The loop does not break, so with several rotations on one axis the last one found
            // wins.
            for (int i = 0; i < trGp.Children.Count; i++)
            {
                Transform3D tr3d = trGp.Children[i];

                if (tr3d.GetType() == typeof(RotateTransform3D))
                {
                    RotateTransform3D rtr3 = (RotateTransform3D)tr3d;

                    if (rtr3.Rotation != null && rtr3.Rotation.GetType() == typeof(AxisAngleRotation3D))
                    {
                        AxisAngleRotation3D sat = (AxisAngleRotation3D)rtr3.Rotation;

                        // Tests run in X, Y, Z order, so a zero axis (0,0,0) counts as the X
                        // rotation. An axis of (-1,0,0) with angle 30 is also read as X = 30,
                        // though it turns the other way.
                        if (sat.Axis.Y == 0 && sat.Axis.Z == 0)
                        {
                            X_Rot = sat;
                        }else if (sat.Axis.X == 0 && sat.Axis.Z == 0)
                        {
                            Y_Rot = sat;
                        }else if (sat.Axis.X == 0 && sat.Axis.Y == 0)
                        {
                            Z_Rot = sat;
                        }
                    }
                }
            }

            double X = 0, Y = 0, Z = 0;

            if (X_Rot != null)
                X = X_Rot.Angle;

            if (Y_Rot != null)
                Y = Y_Rot.Angle;

            if (Z_Rot != null)
                Z = Z_Rot.Angle;

            res = new Vector3D(X, Y, Z);

            return res;
        }
        /// <summary>
        /// 전체 축 회전
        /// </summary>
        /// <param name="md"></param>
        /// <param name="AngleX"></param>
        /// <param name="AngleY"></param>
        /// <param name="AngleZ"></param>
        public void SetRotateXYZ(ModelVisual3D md, double AngleX, double AngleY, double AngleZ)
        {
            //X-Rot
            AxisAngleRotation3D axis_X = new AxisAngleRotation3D(new Vector3D(1, 0, 0), AngleX);
            // Sets all three axis rotations at once. For each axis, an existing rotation on that
            // axis is replaced at its index, centered on the group's translate offset; otherwise a
            // new one centered on the content bounds is appended. New ones go in X, Y, Z order, so
            // they apply in that order.
            RotateTransform3D Trans_Rot_X = new RotateTransform3D();
            Trans_Rot_X.Rotation = axis_X;
            //Y-Rot
            AxisAngleRotation3D axis_Y = new AxisAngleRotation3D(new Vector3D(0, 1, 0), AngleY);
            RotateTransform3D Trans_Rot_Y = new RotateTransform3D();
            Trans_Rot_Y.Rotation = axis_Y;
            //Z-Rot
            AxisAngleRotation3D axis_Z = new AxisAngleRotation3D(new Vector3D(0, 0, 1), AngleZ);
            RotateTransform3D Trans_Rot_Z = new RotateTransform3D();
            Trans_Rot_Z.Rotation = axis_Z;

            if (md.Transform == null) md.Transform = new Transform3DGroup();

            System.Type ty = md.Transform.GetType();

            Transform3DGroup trGp = null;

            if (ty != typeof(Transform3DGroup))
            {
                Transform3DGroup newGp = new Transform3DGroup();
                newGp.Children.Add(md.Transform);
                md.Transform = newGp;
            }

            trGp = (Transform3DGroup)md.Transform;

            TranslateTransform3D LocTrans = null;
            RotateTransform3D SclTrans_X = null;
            RotateTransform3D SclTrans_Y = null;
            RotateTransform3D SclTrans_Z = null;

            int indexSclTrans_X = -1;
            int indexSclTrans_Y = -1;
            int indexSclTrans_Z = -1;


            for (int i = 0; i < trGp.Children.Count; i++)
            {
                Transform3D tr3d = trGp.Children[i];

                if (tr3d.GetType() == typeof(RotateTransform3D))
                {
                    RotateTransform3D rtr3 = (RotateTransform3D)tr3d;

                    if (rtr3.Rotation != null && rtr3.Rotation.GetType() == typeof(AxisAngleRotation3D))
                    {
                        AxisAngleRotation3D sat = (AxisAngleRotation3D)rtr3.Rotation;

                        if (sat.Axis.Y == 0 && sat.Axis.Z == 0)
                        {
                            SclTrans_X = rtr3;
                            indexSclTrans_X = i;
                        }
                        else if (sat.Axis.X == 0 && sat.Axis.Z == 0)
                        {
                            SclTrans_Y = rtr3;
                            indexSclTrans_Y = i;
                        }
                        else if (sat.Axis.X == 0 && sat.Axis.Y == 0)
                        {
                            SclTrans_Z = rtr3;
                            indexSclTrans_Z = i;
                        }
                    }
                }
                else if (tr3d.GetType() == typeof(TranslateTransform3D))
                {
                    LocTrans = (TranslateTransform3D)tr3d;
                }
            }

            if (SclTrans_X == null)
            {
                if (md.Content != null)
                {
                    // Example: bounds with X 0 and SizeX 4 put CenterX at 2, so the model turns
                    // about its own middle rather than the world origin.
                    Trans_Rot_X.CenterX = md.Content.Bounds.X + (md.Content.Bounds.SizeX / 2);
                    Trans_Rot_X.CenterY = md.Content.Bounds.Y + (md.Content.Bounds.SizeY / 2);
                    Trans_Rot_X.CenterZ = md.Content.Bounds.Z + (md.Content.Bounds.SizeZ / 2);
                }
                else
                {
                    Trans_Rot_X.CenterX = 0;
                    Trans_Rot_X.CenterY = 0;
                    Trans_Rot_X.CenterZ = 0;
                }
                trGp.Children.Add(Trans_Rot_X);
            }
            else
            {
                if (indexSclTrans_X >= 0)
                {
                    // The replace branch reads LocTrans offsets, so it relies on the group holding
                    // a TranslateTransform3D, as it does after ApplyTransform has run SetLocation.
                    Trans_Rot_X.CenterX = LocTrans.OffsetX;
                    Trans_Rot_X.CenterY = LocTrans.OffsetY;
                    Trans_Rot_X.CenterZ = LocTrans.OffsetZ;

                    trGp.Children[indexSclTrans_X] = Trans_Rot_X;
                }
            }

            // The Y and Z blocks below repeat the X logic for their own axis, with the same
            // reliance on a translate when replacing.
            if (SclTrans_Y == null)
            {
                if (md.Content != null)
                {
                    Trans_Rot_Y.CenterX = md.Content.Bounds.X + (md.Content.Bounds.SizeX / 2);
                    Trans_Rot_Y.CenterY = md.Content.Bounds.Y + (md.Content.Bounds.SizeY / 2);
                    Trans_Rot_Y.CenterZ = md.Content.Bounds.Z + (md.Content.Bounds.SizeZ / 2);
                }
                else
                {
                    Trans_Rot_Y.CenterX = 0;
                    Trans_Rot_Y.CenterY = 0;
                    Trans_Rot_Y.CenterZ = 0;
                }
                trGp.Children.Add(Trans_Rot_Y);
            }
            else
            {
                if (indexSclTrans_Y >= 0)
                {
                    Trans_Rot_Y.CenterX = LocTrans.OffsetX;
                    Trans_Rot_Y.CenterY = LocTrans.OffsetY;
                    Trans_Rot_Y.CenterZ = LocTrans.OffsetZ;
                    trGp.Children[indexSclTrans_Y] = Trans_Rot_Y;
                }
            }

            if (SclTrans_Z == null)
            {
                if (md.Content != null)
                {
                    Trans_Rot_Z.CenterX = md.Content.Bounds.X + (md.Content.Bounds.SizeX / 2);
                    Trans_Rot_Z.CenterY = md.Content.Bounds.Y + (md.Content.Bounds.SizeY / 2);
                    Trans_Rot_Z.CenterZ = md.Content.Bounds.Z + (md.Content.Bounds.SizeZ / 2);
                }
                else
                {
                    Trans_Rot_Z.CenterX = 0;
                    Trans_Rot_Z.CenterY = 0;
                    Trans_Rot_Z.CenterZ = 0;
                }
                trGp.Children.Add(Trans_Rot_Z);
            }
            else
            {
                if (indexSclTrans_Z >= 0)
                {
                    Trans_Rot_Z.CenterX = LocTrans.OffsetX;
                    Trans_Rot_Z.CenterY = LocTrans.OffsetY;
                    Trans_Rot_Z.CenterZ = LocTrans.OffsetZ;
                    trGp.Children[indexSclTrans_Z] = Trans_Rot_Z;
                }
            }
        }

        /// <summary>
        /// X축 회전
        /// </summary>
        /// <param name="md"></param>
        /// <param name="Angle"></param>
        /// <returns></returns>
        public RotateTransform3D SetRotateX(ModelVisual3D md, double Angle)
        {
            //X-Rot
            AxisAngleRotation3D axis_X = new AxisAngleRotation3D(new Vector3D(1, 0, 0), Angle);
            // Builds a rotation about +X and hands it to SetRotateCore with code 0, which replaces
            // the existing X-axis rotation or appends a new one.
            RotateTransform3D Trans_Rot_X = new RotateTransform3D();
            Trans_Rot_X.Rotation = axis_X;

            return SetRotateCore(md, Trans_Rot_X, 0);
        }
        /// <summary>
        /// X축 회전
        /// </summary>
        /// <param name="md"></param>
        /// <param name="Rotate"></param>
        /// <param name="Angle"></param>
        /// <returns></returns>
        public RotateTransform3D SetRotateX(ModelVisual3D md, Vector3D Rotate, double Angle)
        {
            //X-Rot
            AxisAngleRotation3D axis_X = new AxisAngleRotation3D(Rotate, Angle);
            // The axis is arbitrary but the code is still 0, so this replaces the rotation
            // currently classified as X; later reads classify the new rotation by its own axis.
            RotateTransform3D Trans_Rot_X = new RotateTransform3D();
            Trans_Rot_X.Rotation = axis_X;

            return SetRotateCore(md, Trans_Rot_X, 0);
        }

        /// <summary>
        /// Y축 회전
        /// </summary>
        /// <param name="md"></param>
        /// <param name="Angle"></param>
        /// <returns></returns>
        public RotateTransform3D SetRotateY(ModelVisual3D md, double Angle)
        {
            //Y-Rot
            AxisAngleRotation3D axis_Y = new AxisAngleRotation3D(new Vector3D(0, 1, 0), Angle);
            RotateTransform3D Trans_Rot_Y = new RotateTransform3D();
            Trans_Rot_Y.Rotation = axis_Y;

            // Code 1 makes SetRotateCore match rotations whose axis has X and Z equal to zero.
            return SetRotateCore(md, Trans_Rot_Y, 1);
        }

        /// <summary>
        /// Z축 회전
        /// </summary>
        /// <param name="md"></param>
        /// <param name="Angle"></param>
        /// <returns></returns>
        public RotateTransform3D SetRotateZ(ModelVisual3D md, double Angle)
        {
            //Z-Rot
            AxisAngleRotation3D axis_Z = new AxisAngleRotation3D(new Vector3D(0, 0, 1), Angle);
            RotateTransform3D Trans_Rot_Z = new RotateTransform3D(); //상대적 회전.
            Trans_Rot_Z.Rotation = axis_Z;

            // Code 2 makes SetRotateCore match rotations whose axis has X and Y equal to zero.
            return SetRotateCore(md, Trans_Rot_Z, 2);
        }

        private RotateTransform3D SetRotateCore(ModelVisual3D md, RotateTransform3D Trans, int XYZ)
        {
            // Shared by the single-axis setters: XYZ 0, 1 or 2 picks which axis pattern identifies
            // the existing rotation, using the same zero-component tests as GetRotateXYZ. The last
            // matching rotation in the group is the one replaced.
            if (md.Transform == null) md.Transform = new Transform3DGroup();

            System.Type ty = md.Transform.GetType();

            Transform3DGroup trGp = null;

            if (ty != typeof(Transform3DGroup))
            {
                Transform3DGroup newGp = new Transform3DGroup();
                newGp.Children.Add(md.Transform);
                md.Transform = newGp;
            }

            trGp = (Transform3DGroup)md.Transform;

            TranslateTransform3D LocTrans = null;
            int SclNmbr = -1;
            RotateTransform3D SclTrans = null;

            for (int i = 0; i < trGp.Children.Count; i++)
            {
                Transform3D tr3d = trGp.Children[i];

                if (tr3d.GetType() == typeof(RotateTransform3D))
                {
                    RotateTransform3D rtr3 = (RotateTransform3D)tr3d;

                    if (rtr3.Rotation != null && rtr3.Rotation.GetType() == typeof(AxisAngleRotation3D))
                    {
                        AxisAngleRotation3D sat = (AxisAngleRotation3D)rtr3.Rotation;
                        switch (XYZ)
                        {
                            case 0:
                                if (sat.Axis.Y == 0 && sat.Axis.Z == 0)
                                {
                                    SclTrans = (RotateTransform3D)tr3d;
                                    SclNmbr = i;
                                }
                                break;
                            case 1:
                                if (sat.Axis.X == 0 && sat.Axis.Z == 0)
                                {
                                    SclTrans = (RotateTransform3D)tr3d;
                                    SclNmbr = i;
                                }
                                break;
                            case 2:
                                if (sat.Axis.X == 0 && sat.Axis.Y == 0)
                                {
                                    SclTrans = (RotateTransform3D)tr3d;
                                    SclNmbr = i;
                                }
                                break;
                        }
                    }
                }
                else if (tr3d.GetType() == typeof(TranslateTransform3D))
                {
                    LocTrans = (TranslateTransform3D)tr3d;
                }
            }

            if (SclTrans == null)
            {
                // A new rotation is centered on the content bounds and appended; any exception
                // while doing so is swallowed, and Trans is still returned.
                try
                {
                    if (md.Content != null)
                    {
                        Trans.CenterX = md.Content.Bounds.X + (md.Content.Bounds.SizeX / 2);
                        Trans.CenterY = md.Content.Bounds.Y + (md.Content.Bounds.SizeY / 2);
                        Trans.CenterZ = md.Content.Bounds.Z + (md.Content.Bounds.SizeZ / 2);
                    }
                    else
                    {
                        Trans.CenterX = 0;
                        Trans.CenterY = 0;
                        Trans.CenterZ = 0;
                    }

                    trGp.Children.Add(Trans);
                }
                catch
                {

                }
            }
            else
            {
                // Replacing centers the rotation on the translate offset, so the group must
                // already hold a TranslateTransform3D for this branch.
                if (SclNmbr >= 0)
                {
                    Trans.CenterX = LocTrans.OffsetX;
                    Trans.CenterY = LocTrans.OffsetY;
                    Trans.CenterZ = LocTrans.OffsetZ;

                    trGp.Children[SclNmbr] = Trans;
                }
            }

            return Trans;
        }
        #endregion

        #region "Util & ETC"

        /// <summary>
        /// 두 Color값을 이용하여 Material_Group을 오브젝트를 생성합니다.
        /// </summary>
        /// <param name="bColors"></param>
        /// <param name="Alpha"></param>
        /// <param name="useSpecular"></param>
        /// <param name="SpecularPercent"></param>
        /// <returns></returns>
        public MaterialGroup MakeMaterial(Color bColors, int Alpha = 200, bool useSpecular = true, int SpecularPercent = 200)
        {
            // Color is a struct passed by value, so setting its alpha below does not change the
            // caller's color.
            MaterialGroup matGrp = new MaterialGroup();
            // The int is cast to byte, which wraps in the default unchecked context: 300 becomes
            // 44 and -1 becomes 255. The default 200 gives partial transparency.
            bColors.A = (byte)Alpha;
            SolidColorBrush blue = new SolidColorBrush(bColors);
            DiffuseMaterial DiffuseMaterial = new DiffuseMaterial(blue);
            matGrp.Children.Add(DiffuseMaterial);

            if (useSpecular == true)
            {
                // SpecularPercent is passed as the SpecularMaterial's specular power with a white
                // brush, and this layer goes after the diffuse one in the group.
                SpecularMaterial SpecularMaterial = new SpecularMaterial(Brushes.White, SpecularPercent);
                matGrp.Children.Add(SpecularMaterial);
            }

            return matGrp;
        }
        /// <summary>
        /// 낮은 성능 화면에서도 화면을 보이게 합니다.
        /// </summary>
        public void LowPerformance()
        {
            Main.IsHitTestVisible = true;
            Main.ClipToBounds = false;
        }
        /// <summary>
        /// 오브젝트 초기화.
        /// </summary>
        public void ClearAll(bool initCamera = false)
        {
            // Assigns a fresh list for loaded objects and empties the viewport, which removes
            // lights, the axis visual and drawn primitives alike. DrawItems is left as is, so its
            // entries keep models no longer in the viewport, and the lights are not restored here.
            _LoadObject = new List<ModelVisual3D>();
            Main.Children.Clear();
            // CheckAxis runs after the clear: the old axis visual is no longer in Main.Children,
            // so with ShowAxis on it builds and adds a new one.
            CheckAxis();

            if(initCamera == true)
                CameraInit();
        }
        #endregion

        #region "Camera Propertys"
        public string CameraCode(string objName)
        {
            // Writes C# statements that set an existing camera named objName.Camera to the current
            // camera's values; numbers are formatted with ToString, which follows the current
            // culture. Only orthographic and perspective cameras produce statements; any other
            // type gives only the header line.
            System.IO.StringWriter code = new System.IO.StringWriter();
            code.WriteLine("                //카메라 설정");

            if (Camera.GetType() == typeof(OrthographicCamera))
            {
                OrthographicCamera oth = ((OrthographicCamera)Camera);
                code.WriteLine("                System.Windows.Media.Media3D.OrthographicCamera cam = (System.Windows.Media.Media3D.OrthographicCamera)" + objName + ".Camera;");
                code.WriteLine("                cam.LookDirection = new System.Windows.Media.Media3D.Vector3D(" + oth.LookDirection.X.ToString() + ", " + oth.LookDirection.Y.ToString() + ", " + oth.LookDirection.Z.ToString() + ");");
                code.WriteLine("                cam.UpDirection = new System.Windows.Media.Media3D.Vector3D(" + oth.UpDirection.X.ToString() + ", " + oth.UpDirection.Y.ToString() + ", " + oth.UpDirection.Z.ToString() + ");");
                code.WriteLine("                cam.Position = new System.Windows.Media.Media3D.Point3D(" + oth.Position.X.ToString() + ", " + oth.Position.Y.ToString() + ", " + oth.Position.Z.ToString() + ");");

                code.WriteLine("                cam.FarPlaneDistance = " + oth.FarPlaneDistance + ";");
                code.WriteLine("                cam.NearPlaneDistance = " + oth.NearPlaneDistance + ";");
            }
            else if (Camera.GetType() == typeof(PerspectiveCamera))
            {
                PerspectiveCamera per = ((PerspectiveCamera)Camera);
                code.WriteLine("                System.Windows.Media.Media3D.PerspectiveCamera cam = (System.Windows.Media.Media3D.PerspectiveCamera)" + objName + ".Camera;");
                code.WriteLine("                cam.LookDirection = new System.Windows.Media.Media3D.Vector3D(" + per.LookDirection.X.ToString() + ", " + per.LookDirection.Y.ToString() + ", " + per.LookDirection.Z.ToString() + ");");
                code.WriteLine("                cam.UpDirection = new System.Windows.Media.Media3D.Vector3D(" + per.UpDirection.X.ToString() + ", " + per.UpDirection.Y.ToString() + ", " + per.UpDirection.Z.ToString() + ");");
                code.WriteLine("                cam.Position = new System.Windows.Media.Media3D.Point3D(" + per.Position.X.ToString() + ", " + per.Position.Y.ToString() + ", " + per.Position.Z.ToString() + ");");
                code.WriteLine("                cam.FarPlaneDistance = " + per.FarPlaneDistance + ";");
                code.WriteLine("                cam.NearPlaneDistance = " + per.NearPlaneDistance + ";");
                code.WriteLine("                cam.FieldOfView = " + per.FieldOfView + ";");
            }
            code.WriteLine();
            return ExtensionObject.ToTrim(code, "");
        }
        /// <summary>
        /// Camera의 로비를 이동합니다.
        /// </summary>
        /// <param name="MovePoint">중심으로 이동할 지점.</param>
        /// <param name="Distance">카메라 줌</param>
        /// <param name="AnimationTime">애니메이션 시간</param>
        public void CameraMove(Point3D MovePoint, double Distance, double AnimationTime)
        {
            // Passes the target point, distance and animation time straight to the viewport's
            // LookAt.
            Main.LookAt(MovePoint, Distance, AnimationTime);
        }
        public void CameraMove(Point3D MovePoint, double AnimationTime)
        {
            Main.LookAt(MovePoint, AnimationTime);
        }
        public void CameraAllZoom(double AnimationTime)
        {
            // Fits the whole scene into view over the given animation time.
            Main.ZoomExtents(AnimationTime);
        }
        public void CameraZoom(Point3D point, Size3D size, double AnimationTime)
        {
            // Fits the box whose corner is point and whose extent is size into view.
            Main.ZoomExtents(new Rect3D(point, size), AnimationTime);
        }
        #endregion
        #region "Light"
        public bool isLightType(object item)
        {
            // Exact type match on the four WPF light classes, so a subclass of any of them is not
            // counted.
            bool res = false;
            System.Type ty = item.GetType();

            if (ty == typeof(AmbientLight) || ty == typeof(DirectionalLight) || ty == typeof(PointLight) || ty == typeof(SpotLight))
            {
                res = true;
            }

            return res;
        }
        public bool RemoveLight(ModelVisual3D parent)
        {
            bool r = false;

            // Looks only one level down: each direct child visual whose Content is a Model3DGroup
            // has its light models removed, while lights in the parent's own Content or in deeper
            // visuals are kept. Returns true if anything was removed.
            for (int i = 0; i < parent.Children.Count; i++)
            {
                if (parent.Children[i].GetType() == typeof(ModelVisual3D))
                {
                    ModelVisual3D mod = (ModelVisual3D)parent.Children[i];

                    if (mod.Content != null && mod.Content.GetType() == typeof(Model3DGroup))
                    {
                        Model3DGroup gp = (Model3DGroup)mod.Content;

                        for (int k = 0; k < gp.Children.Count; k++)
                        {
                            if (isLightType(gp.Children[k]))
                            {
                                gp.Children.RemoveAt(k);
                                // Stepping k back after RemoveAt rechecks the index the next item
                                // slid into. Example: [Ambient, Geometry, Directional] removes
                                // index 0, rechecks Geometry at index 0, then removes Directional
                                // at index 1.
                                k--;
                                r = true;
                            }
                        }
                    }
                }
            }

            return r;
        }
        public bool HaveLight()
        {
            bool r = false;

            // Only the first model of each top-level group is tested, which matches the group
            // SetupDefaultLight builds with its ambient light first; a group whose light sits
            // later in its list is not found.
            for (int i = 0; i < Main.Children.Count; i++)
            {
                if (Main.Children[i].GetType() == typeof(ModelVisual3D))
                {
                    ModelVisual3D mod = (ModelVisual3D)Main.Children[i];

                    if (mod.Content != null && mod.Content.GetType() == typeof(Model3DGroup))
                    {
                        Model3DGroup gp = (Model3DGroup)mod.Content;

                        if (gp.Children.Count > 0)
                        {
                            if (isLightType(gp.Children[0]))
                            {
                                r = true;
                                break;
                            }
                        }
                    }
                }
            }

            return r;
        }
        public void SetupDefaultLight()
        {
            // Adds lights only when HaveLight finds none, so calling it again after the defaults
            // are in place adds nothing. Main.Lights, the viewport's built-in light collection, is
            // emptied and the headlight turned on before the new group is added.
            if (HaveLight() == false)
            {
                Main.Lights.Children.Clear();
                Main.IsHeadLightEnabled = true;
                view.IsHeadLightEnabled = true; 

                byte lightness = 200;
                // The same lightness of 200 is used for red, green and blue, with alpha 200, for
                // all three lights.
                AmbientLight AmbientLight = new AmbientLight(Color.FromArgb(200, lightness, lightness, lightness));
                // The two directional lights point in exactly opposite directions, (-10,-10,-20)
                // and (10,10,20), so surfaces facing either way receive direct light.
                DirectionalLight DirectionalLight1 = new DirectionalLight(Color.FromArgb(200, lightness, lightness, lightness),
                                                                              new Vector3D(-10, -10, -20));
                DirectionalLight DirectionalLight2 = new DirectionalLight(Color.FromArgb(200, lightness, lightness, lightness),
                                                                              new Vector3D(10, 10, 20));
                Model3DGroup modelGroup = new Model3DGroup();
                modelGroup.Children.Add(AmbientLight);               ////광원.
                modelGroup.Children.Add(DirectionalLight1);          //시선 오브젝트 반사.
                modelGroup.Children.Add(DirectionalLight2);          //시선 오브젝트 반사.
                ModelVisual3D modelVisual = new ModelVisual3D();
                modelVisual.Content = modelGroup;
                // The lights go in as an ordinary child visual, so ClearAll removes them along
                // with the scene.
                Main.Children.Add(modelVisual);
            }
        }
        #endregion
        #region "Setup Propertys"
        protected bool SetupScene()
        {
            bool res = false;
            // Turns on pan, rotate and zoom with zoom sensitivity 0.5 and asks the viewport to
            // zoom to the scene extents once loaded, then copies the overlay settings and
            // background; it returns true in every case.
            Main.ZoomSensitivity = 0.5;
            Main.ZoomExtentsWhenLoaded = true;
            Main.IsPanEnabled = true;
            Main.IsRotationEnabled = true;
            Main.IsZoomEnabled = true;

            Main.ShowCameraInfo = ShowCameraInfo;
            Main.Background = Background;
            Main.ShowFrameRate = ShowFrameRate;
            Main.ShowCoordinateSystem = ShowCoordinateSystem;

            res = true;
            return res;
        }
        #endregion
        #region "Other Event"
        private enum TransAxis
        {
            /// <summary>
            /// Names the plane a rectangle lies in; PointTrans uses it to pick which two
            /// coordinates to offset.
            /// </summary>
            XZ = 0,
            YZ = 1,
            XY = 2,
        }
        /// <summary>
        /// 점을 이동. 그래프,2차원,3차원등의 시작 좌표를 보정해줍니다.
        /// </summary>
        /// <param name="pt">좌표</param>
        /// <param name="Wid">폭.</param>
        /// <param name="Hei">높이.</param>
        /// <param name="RectType">반환되는 점의 위치.</param>
        /// <param name="AxisType">기준 평면.</param>
        /// <returns></returns>
        private Point3D PointTrans(Point3D pt, double Wid, double Hei, RectanglePointType RectType, TransAxis AxisType)
        {
            Point3D res = pt;

            // Shifts pt by half of Wid and half of Hei along the two axes of the chosen plane,
            // with signs set by the corner; Center returns pt unchanged. Example: XZ plane,
            // LeftTop, pt (10,0,10), Wid 4 and Hei 2 give (10-2, 0, 10+1) = (8,0,11).
            switch (RectType)
            {
                case RectanglePointType.Center:
                    break;

                case RectanglePointType.LeftTop:
                    // In the XY plane Hei moves X and Wid moves Y. The color and brush
                    // DrawRectangle_XYAxis overloads pass Yaxis_Height as Wid and Xaxis_Width as
                    // Hei, so X shifts by half the X width. Example: width 6, height 4, LeftTop at
                    // (0,0,0) gives (-3,2,0).
                    if (AxisType == TransAxis.XY)
                    {
                        res = new Point3D(pt.X - Hei / 2, pt.Y + Wid / 2, pt.Z);
                    }
                    else if (AxisType == TransAxis.XZ)
                    {
                        res = new Point3D(pt.X - Wid / 2, pt.Y, pt.Z + Hei / 2);
                    }
                    else if (AxisType == TransAxis.YZ)
                    {
                        res = new Point3D(pt.X, pt.Y - Wid / 2, pt.Z - Hei / 2);
                    }
                    break;

                case RectanglePointType.RightTop:
                    if (AxisType == TransAxis.XY)
                    {
                        res = new Point3D(pt.X + Hei / 2, pt.Y + Wid / 2, pt.Z);
                    }
                    else if (AxisType == TransAxis.XZ)
                    {
                        res = new Point3D(pt.X + Wid / 2, pt.Y, pt.Z + Hei / 2);
                    }
                    else if (AxisType == TransAxis.YZ)
                    {
                        res = new Point3D(pt.X, pt.Y + Wid / 2, pt.Z - Hei / 2);
                    }
                    break;

                case RectanglePointType.RightBottom:
                    if (AxisType == TransAxis.XY)
                    {
                        res = new Point3D(pt.X + Hei / 2, pt.Y - Wid / 2, pt.Z);
                    }
                    else if (AxisType == TransAxis.XZ)
                    {
                        res = new Point3D(pt.X - Wid / 2, pt.Y, pt.Z - Hei / 2);
                    }
                    else if (AxisType == TransAxis.YZ)
                    {
                        res = new Point3D(pt.X, pt.Y - Wid / 2, pt.Z + Hei / 2);
                    }
                    break;

                case RectanglePointType.LeftBottom:
                    if (AxisType == TransAxis.XY)
                    {
                        res = new Point3D(pt.X - Hei / 2, pt.Y - Wid / 2, pt.Z);
                    }
                    else if (AxisType == TransAxis.XZ)
                    {
                        res = new Point3D(pt.X + Wid / 2, pt.Y, pt.Z - Hei / 2);
                    }
                    else if (AxisType == TransAxis.YZ)
                    {
                        res = new Point3D(pt.X, pt.Y + Wid / 2, pt.Z + Hei / 2);
                    }
                    break;
            }
            return res;
        }
        #endregion
        #region "Draw 3D Propertys"
        public LinesVisual3D DrawLins(bool addDirect, string Key, string Group, Point3D Start, Point3D End, System.Windows.Media.Color Color, double Thickness)
        {
            // Builds a two-point line. With addDirect it is added to the viewport and recorded in
            // DrawItems; otherwise the caller places it, as CheckAxis does inside its own axis
            // visual.
            LinesVisual3D Line = new LinesVisual3D();
            Point3D[] p = new Point3D[]
            {
                Start,
                End
            };

            Line.Color = Color;
            Line.Thickness = Thickness;
            Line.Points = p;

            if (addDirect)
            {
                Main.Children.Add(Line);
                DrawItems.Add(new DrawItem(Key, Group, Line));
            }

            return Line;
        }
        public LinesVisual3D DrawLines(bool addDirect, string Key, string Group, Point3DCollection pt, System.Windows.Media.Color Color, double Thickness)
        {
            // LinesVisual3D draws each consecutive pair of points as one segment, so the
            // collection should hold an even number of points.
            LinesVisual3D Lines = new LinesVisual3D();
            Lines.Color = Color;
            Lines.Points = pt;
            Lines.Thickness = Thickness;

            if (addDirect)
            {
                Main.Children.Add(Lines);
                DrawItems.Add(new DrawItem(Key, Group, Lines));
            }

            return Lines;
        }
        public TextVisual3D DrawString(bool addDirect, string Key, string Group, Point3D Point, string Text, double Height, System.Windows.Media.Color Color, TextAlign Align = TextAlign.LeftOrTop)
        {
            // Text runs along +X with +Y up, so it lies in the XY plane. The position is applied
            // as a TranslateTransform3D that replaces any earlier Transform on the visual.
            TextVisual3D _text = new TextVisual3D();
            _text.Text = Text;
            _text.TextDirection = new Vector3D(1, 0, 0);
            _text.UpDirection = new Vector3D(0, 1, 0);
            _text.Fill = new SolidColorBrush(Color);
            _text.Height = Height;

            if (addDirect)
            {
                Main.Children.Add(_text);
                DrawItems.Add(new DrawItem(Key, Group, _text));
            }

            // Alignment needs the built text size: Center adds half the text width to X and
            // RightOrBottom subtracts it. Example: width 20 at X 5 puts Center at 15. Without
            // Content the point is used as given.
            if (_text.Content != null)
            {
                switch (Align)
                {
                    case TextAlign.LeftOrTop:
                        _text.Transform = new TranslateTransform3D(Point.X, Point.Y, Point.Z);
                        break;

                    case TextAlign.Center:
                        _text.Transform = new TranslateTransform3D(Point.X + (_text.Content.Bounds.SizeX / 2), Point.Y, Point.Z);
                        break;

                    case TextAlign.RightOrBottom:
                        _text.Transform = new TranslateTransform3D(Point.X - (_text.Content.Bounds.SizeX / 2), Point.Y, Point.Z);
                        break;
                }
            }
            else
            {
                _text.Transform = new TranslateTransform3D(Point.X, Point.Y, Point.Z);
            }

            return _text;
        }
        public void DrawStringModify(string Key, string Group, Point3D Point, string Text, double Height, System.Windows.Media.Color Color, TextAlign Align = TextAlign.LeftOrTop)
        {
            // Updates the first entry whose Key and Group both match exactly: the visual is taken
            // out of the viewport, restyled and added back, keeping its DrawItems entry. Entries
            // with the same key but another group are passed over, and with no match nothing
            // happens. The cast requires the entry to hold a TextVisual3D.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (DrawItems[i].Key == Key)
                {
                    if (DrawItems[i].Key == Key && DrawItems[i].Group == Group)
                    {
                        Main.Children.Remove(DrawItems[i].Model);
                        TextVisual3D _text = (TextVisual3D)DrawItems[i].Model;

                        _text.Text = Text;
                        _text.TextDirection = new Vector3D(1, 0, 0);
                        _text.UpDirection = new Vector3D(0, 1, 0);
                        _text.Fill = new SolidColorBrush(Color);
                        _text.Height = Height;

                        Main.Children.Add(_text);

                        if (_text.Content != null)
                        {
                            switch (Align)
                            {
                                case TextAlign.LeftOrTop:
                                    _text.Transform = new TranslateTransform3D(Point.X, Point.Y, Point.Z);
                                    break;

                                case TextAlign.Center:
                                    _text.Transform = new TranslateTransform3D(Point.X + (_text.Content.Bounds.SizeX / 2), Point.Y, Point.Z);
                                    break;

                                case TextAlign.RightOrBottom:
                                    _text.Transform = new TranslateTransform3D(Point.X - (_text.Content.Bounds.SizeX / 2), Point.Y, Point.Z);
                                    break;
                            }
                        }
                        else
                        {
                            _text.Transform = new TranslateTransform3D(Point.X, Point.Y, Point.Z);
                        }
                        return;
                    }
                }
            }
        }

        public RectangleVisual3D DrawRectangle_XZAxis(bool addDirect, string Key, string Group, Point3D Point, double Xaxis_Width, double Zaxis_Width, HColors Color, RectanglePointType RectType = RectanglePointType.RightTop)
        {
            // Lies in the XZ plane facing +Y; Length runs along +X and Width along Z. The origin
            // is Point shifted by PointTrans for the chosen corner, RightTop by default.
            RectangleVisual3D _rect = new RectangleVisual3D();
            _rect.Fill = new SolidColorBrush(Color.HColor);
            _rect.Width = Zaxis_Width;
            _rect.Length = Xaxis_Width;
            _rect.Origin = PointTrans(Point, Xaxis_Width, Zaxis_Width, RectType, TransAxis.XZ);
            _rect.Normal = new Vector3D(0, 1, 0);
            _rect.LengthDirection = new Vector3D(1, 0, 0);

            if (addDirect)
            {
                Main.Children.Add(_rect);
                DrawItems.Add(new DrawItem(Key, Group, _rect));
            }
            return _rect;
        }

        public RectangleVisual3D DrawRectangle_XZAxis(bool addDirect, string Key, string Group, Point3D Point, double Xaxis_Width, double Zaxis_Width, Material BackMet, Material ForWardMet, RectanglePointType RectType = RectanglePointType.RightTop)
        {
            // Takes separate front and back materials instead of a color and sets no Fill, so the
            // two faces can differ.
            RectangleVisual3D _rect = new RectangleVisual3D();
            _rect.Width = Zaxis_Width;
            _rect.Length = Xaxis_Width;
            _rect.BackMaterial = BackMet;
            _rect.Material = ForWardMet;

            _rect.Origin = PointTrans(Point, Xaxis_Width, Zaxis_Width, RectType, TransAxis.XZ);
            _rect.Normal = new Vector3D(0, 1, 0);
            _rect.LengthDirection = new Vector3D(1, 0, 0);

            if (addDirect)
            {
                Main.Children.Add(_rect);
                DrawItems.Add(new DrawItem(Key, Group, _rect));
            }
            return _rect;
        }

        public RectangleVisual3D DrawRectangle_YZAxis(bool addDirect, string Key, string Group, Point3D Point, double Yaxis_Width, double Zaxis_Height, HColors Color, RectanglePointType RectType = RectanglePointType.RightTop)
        {
            // Lies in the YZ plane facing +X; Length runs along +Y and Width along Z, with the
            // origin shifted by PointTrans as in the XZ version.
            RectangleVisual3D _rect = new RectangleVisual3D();
            _rect.Fill = new SolidColorBrush(Color.HColor);
            _rect.Width = Zaxis_Height;
            _rect.Length = Yaxis_Width;
            _rect.Origin = PointTrans(Point, Yaxis_Width, Zaxis_Height, RectType, TransAxis.YZ);
            _rect.Normal = new Vector3D(1, 0, 0);
            _rect.LengthDirection = new Vector3D(0, 1, 0);
            if (addDirect)
            {
                Main.Children.Add(_rect);
                DrawItems.Add(new DrawItem(Key, Group, _rect));
            }
            return _rect;
        }

        public RectangleVisual3D DrawRectangle_YZAxis(bool addDirect, string Key, string Group, Point3D Point, double Yaxis_Width, double Zaxis_Height, Material BackMet, Material ForWardMet, RectanglePointType RectType = RectanglePointType.RightTop)
        {
            RectangleVisual3D _rect = new RectangleVisual3D();
            _rect.Width = Zaxis_Height;
            _rect.Length = Yaxis_Width;
            _rect.BackMaterial = BackMet;
            _rect.Material = ForWardMet;
            _rect.Origin = PointTrans(Point, Yaxis_Width, Zaxis_Height, RectType, TransAxis.YZ);
            _rect.Normal = new Vector3D(1, 0, 0);
            _rect.LengthDirection = new Vector3D(0, 1, 0);

            if (addDirect)
            {
                Main.Children.Add(_rect);
                DrawItems.Add(new DrawItem(Key, Group, _rect));
            }
            return _rect;
        }

        public RectangleVisual3D DrawRectangle_XYAxis(bool addDirect, string Key, string Group, Point3D Point, double Xaxis_Width, double Yaxis_Height, HColors Color, RectanglePointType RectType = RectanglePointType.RightTop)
        {
            // Lies in the XY plane facing +Z; Length (Yaxis_Height) runs along +Y and Width
            // (Xaxis_Width) along X.
            RectangleVisual3D _rect = new RectangleVisual3D();
            _rect.Fill = new SolidColorBrush(Color.HColor);
            _rect.Width = Xaxis_Width;
            _rect.Length = Yaxis_Height;
            _rect.Origin = PointTrans(Point, Yaxis_Height, Xaxis_Width, RectType, TransAxis.XY);
            _rect.Normal = new Vector3D(0, 0, 1);
            _rect.LengthDirection = new Vector3D(0, 1, 0);

            if (addDirect)
            {
                Main.Children.Add(_rect);
                DrawItems.Add(new DrawItem(Key, Group, _rect));
            }
            return _rect;
        }

        public RectangleVisual3D DrawRectangle_XYAxis(bool addDirect, string Key, string Group, Point3D Point, double Xaxis_Width, double Yaxis_Height, Brush Color, RectanglePointType RectType = RectanglePointType.RightTop)
        {
            RectangleVisual3D _rect = new RectangleVisual3D();
            // Takes any Brush, such as a gradient or image brush, instead of an HColors value.
            _rect.Fill = Color;
            _rect.Width = Xaxis_Width;
            _rect.Length = Yaxis_Height;
            _rect.Origin = PointTrans(Point, Yaxis_Height, Xaxis_Width, RectType, TransAxis.XY);
            _rect.Normal = new Vector3D(0, 0, 1);
            _rect.LengthDirection = new Vector3D(0, 1, 0);

            if (addDirect)
            {
                Main.Children.Add(_rect);
                DrawItems.Add(new DrawItem(Key, Group, _rect));
            }
            return _rect;
        }

        public RectangleVisual3D DrawRectangle_XYAxis(bool addDirect, string Key, string Group, Point3D Point, double Xaxis_Width, double Yaxis_Height, Material BackMet, Material ForWardMet, RectanglePointType RectType = RectanglePointType.RightTop)
        {
            RectangleVisual3D _rect = new RectangleVisual3D();
            _rect.Width = Xaxis_Width;
            _rect.Length = Yaxis_Height;
            _rect.BackMaterial = BackMet;
            _rect.Material = ForWardMet;
            _rect.Origin = PointTrans(Point, Xaxis_Width, Yaxis_Height, RectType, TransAxis.XY);
            _rect.Normal = new Vector3D(0, 0, 1);
            _rect.LengthDirection = new Vector3D(0, 1, 0);

            if (addDirect)
            {
                Main.Children.Add(_rect);
                DrawItems.Add(new DrawItem(Key, Group, _rect));
            }
            return _rect;
        }

        public BoxVisual3D DrawBox(bool addDirect, string Key, string Group, Point3D Point, HColors FillColor, double XWidth, double YWidth, double ZWidth)
        {
            // Length, Width and Height map to the X, Y and Z extents, and Point becomes the box
            // center; HColors.HColor supplies the fill color.
            BoxVisual3D BoxModel = new BoxVisual3D();
            BoxModel.Fill = new SolidColorBrush(FillColor.HColor);

            BoxModel.Length = XWidth;
            BoxModel.Width = YWidth;
            BoxModel.Height = ZWidth;
            BoxModel.Center = new Point3D(Point.X, Point.Y, Point.Z);
            if (addDirect)
            {
                Main.Children.Add(BoxModel);
                DrawItems.Add(new DrawItem(Key, Group, BoxModel));
            }
            return BoxModel;
        }

        public void DrawRectangle3DMotify(string Key, Point3D Point, double XWidth, double YWidth, double ZWidth)
        {
            // For each entry with this exact Key, the box is taken out, turned red, resized,
            // re-centered and added back at the end of both the viewport and DrawItems, keeping
            // its group. A zero dimension keeps the box's current size on that axis. The entry
            // must hold a BoxVisual3D.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (DrawItems[i].Key == Key)
                {
                    if (DrawItems[i].Key == Key)
                    {
                        ModelVisual3D mod = DrawItems[i].Model;
                        string d_Grp = DrawItems[i].Group;

                        Main.Children.Remove(DrawItems[i].Model);
                        DrawItems.RemoveAt(i);

                        BoxVisual3D bx = (BoxVisual3D)mod;
                        bx.Fill = Brushes.Red;

                        if (XWidth != 0)
                        {
                            bx.Length = XWidth;
                        }

                        if (YWidth != 0)
                        {
                            bx.Width = YWidth;
                        }

                        if (ZWidth != 0)
                        {
                            bx.Height = ZWidth;
                        }

                        // Point ends up centered in X but at the low Y and low Z faces. Example:
                        // Point (0,0,0), Width 4 and Height 6 give center (0,2,3), so the box
                        // spans Y 0 to 4 and Z 0 to 6.
                        bx.Center = new Point3D(Point.X, Point.Y + bx.Width / 2, Point.Z + bx.Height / 2);
                        Main.Children.Add(bx);
                        DrawItems.Add(new DrawItem(Key, d_Grp, bx));
                    }
                }
            }
        }

        public BillboardVisual3D DrawBillboard(bool addDirect, string Key, string Group, Size Size, Point3D pt, System.Drawing.Bitmap image, bool isRender = false)
        {
            // Places a billboard at pt with the given width and height; the bitmap goes through
            // ixsaFen.Picture.ImageBrushToBitmap with BitmapCacheOption.OnLoad and becomes a
            // diffuse material, and isRender goes to IsRendering.
            BillboardVisual3D billboard = new BillboardVisual3D();
            billboard.Position = pt;
            billboard.DepthOffset = 0.0;
            billboard.Height = Size.Height;
            billboard.Width = Size.Width;
            billboard.IsRendering = isRender;
            billboard.Material = new DiffuseMaterial(ixsaFen.Picture.ImageBrushToBitmap(image, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad));

            if (addDirect)
            {
                Main.Children.Add(billboard);
                DrawItems.Add(new DrawItem(Key, Group, billboard));
            }
            return billboard;
        }

        public BillboardVisual3D DrawBillboard(bool addDirect, string Key, string Group, Size Size, Point3D pt, sydetro.Type.HColors image, bool isRender = false)
        {
            // Same billboard with a plain solid-color diffuse material from the HColors value.
            BillboardVisual3D billboard = new BillboardVisual3D();
            billboard.Position = pt;
            billboard.DepthOffset = 0.0;
            billboard.Height = Size.Height;
            billboard.Width = Size.Width;
            billboard.IsRendering = isRender;
            billboard.Material = new DiffuseMaterial(new SolidColorBrush(image.HColor));

            if (addDirect)
            {
                Main.Children.Add(billboard);
                DrawItems.Add(new DrawItem(Key, Group, billboard));
            }

            return billboard;
        }
        public Model3DGroup CreateTriangle(Point3D p0, Point3D p1, Point3D p2, Color Clr)
        {
            // Create a mesh and add a triangle to it
            MeshGeometry3D mesh = new MeshGeometry3D();
            // Builds a one-triangle mesh with the same normal on all three vertices, which gives
            // flat shading. WPF treats counter-clockwise vertex order, as seen by the viewer, as
            // the front face, so the order p0, p1, p2 decides which side shows the material.
            mesh.Positions.Add(p0);
            mesh.Positions.Add(p1);
            mesh.Positions.Add(p2);

            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(1);
            mesh.TriangleIndices.Add(2);

            // Get the normal
            Vector3D NormalVector = sydetro.Wpf.Tool.Builder.VectorHelper.CalcNormal(p0, p1, p2);
            // The normal comes from VectorHelper.CalcNormal on the same three points and is
            // repeated once per vertex.
            mesh.Normals.Add(NormalVector);
            mesh.Normals.Add(NormalVector);
            mesh.Normals.Add(NormalVector);

            // Apply the given color as material to the mesh
            MaterialGroup MaterialGroup = new MaterialGroup();
            // Diffuse and specular layers share the color; the specular layer uses power 40.
            Material Material_DiffuseMaterial = new DiffuseMaterial(new SolidColorBrush(Clr));
            Material Material_SpecularMaterial = new SpecularMaterial(new SolidColorBrush(Clr), 40);
            MaterialGroup.Children.Add(Material_DiffuseMaterial);
            MaterialGroup.Children.Add(Material_SpecularMaterial);
            GeometryModel3D Model_GeometryModel3D = new GeometryModel3D(mesh, MaterialGroup);

            // Each triangle is returned in its own Model3DGroup, so DrawMeshRect nests twelve of
            // these groups.
            Model3DGroup result = new Model3DGroup();
            result.Children.Add(Model_GeometryModel3D);

            return result;
        }

        #region "Pool"
        public PointsVisual3D DrawPoint(bool addDirect, string Key, string Group, HColors Color, double Size, Point3D[] Point)
        {
            // The array becomes the point list; DrawPointInsert can later swap the points by key.
            PointsVisual3D spVisual = new PointsVisual3D();
            spVisual.Points = Point;
            spVisual.Size = Size;

            spVisual.Color = Color.HColor;

            if (addDirect)
            {
                Main.Children.Add(spVisual);
                DrawItems.Add(new DrawItem(Key, Group, spVisual));
            }

            return spVisual;
        }
        public PointsVisual3D DrawPoint(bool addDirect, string Key, string Group, HColors Color, double Size, Point3D Point)
        {
            PointsVisual3D spVisual = new PointsVisual3D();
            // A single point is wrapped in a one-element array.
            spVisual.Points = new Point3D[] { Point };
            spVisual.Size = Size;
            spVisual.Color = Color.HColor;

            if (addDirect)
            {
                Main.Children.Add(spVisual);
                DrawItems.Add(new DrawItem(Key, Group, spVisual));
            }

            return spVisual;
        }
        private MeshGeometry3D MeshRect(double Size)
        {
            // Square of side Size in the z = 0 plane from the origin to (Size,Size,0), made of
            // triangles (0,2,3) and (0,1,2); both wind counter-clockwise seen from +Z.
            MeshGeometry3D res = new MeshGeometry3D();
            res.Positions.Add(new Point3D(0, 0, 0));
            res.Positions.Add(new Point3D(Size, 0, 0));
            res.Positions.Add(new Point3D(Size, Size, 0));
            res.Positions.Add(new Point3D(0, Size, 0));

            res.TriangleIndices.Add(0);
            res.TriangleIndices.Add(2);
            res.TriangleIndices.Add(3);

            res.TriangleIndices.Add(0);
            res.TriangleIndices.Add(1);
            res.TriangleIndices.Add(2);

            return res;
        }

        public ModelVisual3D DrawMeshRect(bool addDirect, string Key, string Group, Point3D center, Vector3D Sizes, Color clrs, bool PointisCenter = true)
        {
            // Builds a box from twelve triangles, two per face, with Sizes.X, Y and Z as the X, Y
            // and Z extents. With PointisCenter true the corners p4 to p11 lie half a size from
            // center; example: center (0,0,0) and Sizes (2,4,6) give p4 (-1,2,3) and p11
            // (-1,-2,-3).
            Model3DGroup gp = new Model3DGroup();

            double x = center.X;
            double y = center.Y;
            double z = center.Z;

            double w = Sizes.X;
            double l = Sizes.Y;
            double h = Sizes.Z;

            Point3D p1 = new Point3D(x, y, z);
            Point3D p2 = new Point3D(x, y, z);
            Point3D p3 = new Point3D(x, y, z + h / 2);
            Point3D p4 = new Point3D(x - w / 2, y + l / 2, z + h / 2);
            Point3D p5 = new Point3D(x + w / 2, y + l / 2, z + h / 2);
            Point3D p6 = new Point3D(x + w / 2, y - l / 2, z + h / 2);
            Point3D p7 = new Point3D(x - w / 2, y - l / 2, z + h / 2);
            Point3D p8 = new Point3D(x - w / 2, y + l / 2, z - h / 2);
            Point3D p9 = new Point3D(x + w / 2, y + l / 2, z - h / 2);
            Point3D p10 = new Point3D(x + w / 2, y - l / 2, z - h / 2);
            Point3D p11 = new Point3D(x - w / 2, y - l / 2, z - h / 2);

            // Otherwise center is a corner and the box reaches +X, -Y and -Z from it: with (0,0,0)
            // and Sizes (2,4,6) it spans X 0 to 2, Y -4 to 0 and Z -6 to 0.
            if (PointisCenter == false)
            {
                p2 = new Point3D(x + w / 2, y - l / 2, z - h / 2);
                p3 = new Point3D(x + w / 2, y - l / 2, z);
                p4 = p1;
                p5 = new Point3D(x + w, y, z);
                p6 = new Point3D(x + w, y - l, z);
                p7 = new Point3D(x, y - l, z);
                p8 = new Point3D(x, y, z - h);
                p9 = new Point3D(x + w, y, z - h);
                p10 = new Point3D(x + w, y - l, z - h);
                p11 = new Point3D(x, y - l, z - h);
            }

            // Faces in order: the low-Y side, high-X side, high-Y side, low-X side, bottom, then
            // top; each face is two triangles over its four corners.
            gp.Children.Add(CreateTriangle(p7, p6, p10, clrs));
            gp.Children.Add(CreateTriangle(p7, p10, p11, clrs));

            gp.Children.Add(CreateTriangle(p6, p5, p9, clrs));
            gp.Children.Add(CreateTriangle(p6, p9, p10, clrs));


            gp.Children.Add(CreateTriangle(p5, p4, p8, clrs));
            gp.Children.Add(CreateTriangle(p5, p8, p9, clrs));

            gp.Children.Add(CreateTriangle(p4, p7, p11, clrs));
            gp.Children.Add(CreateTriangle(p4, p11, p8, clrs));

            gp.Children.Add(CreateTriangle(p11, p10, p9, clrs));
            gp.Children.Add(CreateTriangle(p11, p9, p8, clrs));

            gp.Children.Add(CreateTriangle(p6, p7, p4, clrs));
            gp.Children.Add(CreateTriangle(p6, p4, p5, clrs));

            ModelVisual3D obj = new ModelVisual3D();
            obj.Content = gp;

             if (addDirect)
            {
                Main.Children.Add(obj);
                DrawItems.Add(new DrawItem(Key, Group, obj));
            }
            return obj;
        }
        public void TestDraw(Point3D pt)
        {
            // Adds a red 10 by 10 square at pt, colored on both sides, and records it under an
            // empty key and group.
            ModelVisual3D mod = new ModelVisual3D();
            Model3DGroup md_g = new Model3DGroup();
            GeometryModel3D gm = new GeometryModel3D();
            gm.Geometry = MeshRect(10);
            gm.Material = new DiffuseMaterial(Brushes.Red);
            gm.BackMaterial = new DiffuseMaterial(Brushes.Red);
            TranslateTransform3D trans = new TranslateTransform3D(pt.X, pt.Y, pt.Z);
            md_g.Transform = trans;
            md_g.Children.Add(gm);
            mod.Content = md_g;
            Main.Children.Add(mod);
            DrawItems.Add(new DrawItem("", "", mod));
        }
        #endregion
        public TruncatedConeVisual3D DrawTruncatedCone(bool addDirect, string Key, string Group, double TopWidth, double BottomWidth, double Height, HColors FillColor, Point3D Point, Vector3D Direct)
        {
            // TopWidth and BottomWidth are used as radii, so a TopWidth of 2 gives a top 4 units
            // across. Origin is the base center, Normal points from base toward top, and both ends
            // are capped.
            TruncatedConeVisual3D trc = new TruncatedConeVisual3D();
            trc.TopCap = true;
            trc.BaseCap = true;

            trc.TopRadius = TopWidth;
            trc.BaseRadius = BottomWidth;
            trc.Height = Height;
            trc.Normal = Direct;
            trc.Origin = Point;

            trc.Fill = new SolidColorBrush(FillColor.HColor);

            if (addDirect)
            {
                Main.Children.Add(trc);
                DrawItems.Add(new DrawItem(Key, Group, trc));
            }

            return trc;
        }

        public SphereVisual3D DrawSphere(bool addDirect, string Key, string Group, Point3D Point, double Radius, Material Material)
        {
            // Takes a ready material; the other overload builds a fill from an HColors value.
            SphereVisual3D Sphere = new SphereVisual3D();
            Sphere.Center = Point;
            Sphere.Radius = Radius;
            Sphere.Material = Material;

            if (addDirect)
            {
                Main.Children.Add(Sphere);
                DrawItems.Add(new DrawItem(Key, Group, Sphere));
            }
            return Sphere;
        }

        public SphereVisual3D DrawSphere(bool addDirect, string Key, string Group, Point3D Point, double Radius, HColors Color)
        {
            SphereVisual3D Sphere = new SphereVisual3D();
            Sphere.Center = Point;
            Sphere.Radius = Radius;
            Sphere.Fill = new SolidColorBrush(Color.HColor);

            if (addDirect)
            {
                Main.Children.Add(Sphere);
                DrawItems.Add(new DrawItem(Key, Group, Sphere));
            }
            return Sphere;
        }

        public GridLinesVisual3D DrawGridLines(bool addDirect, string Key, string Group, Point3D Point, Vector3D Direct, double Length, double Width, double LineThickness, double LargeGrid, double SmallGrid, HColors TopColor, HColors BackColor)
        {
            // LargeGrid and SmallGrid become the major and minor line spacing, Normal sets the
            // grid plane, and the two materials color its front and back.
            GridLinesVisual3D gridline = new GridLinesVisual3D();
            gridline.Center = Point;
            gridline.Length = Length;
            gridline.Width = Width;
            gridline.Thickness = LineThickness;
            gridline.MajorDistance = LargeGrid;
            gridline.MinorDistance = SmallGrid;
            gridline.Normal = Direct;
            gridline.Material = new DiffuseMaterial(new SolidColorBrush(TopColor.HColor));
            gridline.BackMaterial = new DiffuseMaterial(new SolidColorBrush(BackColor.HColor));

            if (addDirect)
            {
                Main.Children.Add(gridline);
                DrawItems.Add(new DrawItem(Key, Group, gridline));
            }
            return gridline;
        }
        #endregion
        #region "Animation 기능(Ani Functions)"

        #region "Rotation"
        private class AniItems
        {
            /// <summary>
            /// One rotation animation started with Ani_RotateStart_C: its key (a string or the
            /// model itself), whether the final angle is kept on stop, the axis, and the model's
            /// Transform before the start, which the stop restores.
            /// </summary>
            public bool isLastAngle;
            public Vector3D Axis;
            public ModelVisual3D ModelKey;
            public Transform3D Trans = null;
            public string Key = "";
            public AniItems()
            {
            }
            public AniItems(Transform3D _Trans, string _Key)
            {
                Trans = _Trans;
                Key = _Key;
            }
        }
        /// <summary>
        /// Entries added by Ani_RotateStart_C and removed by Ani_RotateStop_C; the one-shot
        /// Ani_RotateStart_U calls are not recorded here.
        /// </summary>
        private List<AniItems> MainAniItems = new List<AniItems>();
        /// <summary>
        /// Holds the rotation transform of the most recently started rotation animation; a stop
        /// with isLastAngle reads its current angle, whichever model it belongs to.
        /// </summary>
        private RotateTransform3D rotateTransform = null;

        /// <summary>
        /// 막대축 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="isLastAngle">마지막 위치 유지.</param>
        /// <param name="isClockDirect">시계방향.</param>
        /// <param name="Key">구별할 키 값.</param>
        /// <param name="Axis">회전축.</param>
        /// <param name="Time">시간.</param>
        public void Ani_RotateStart_C(bool isLastAngle, bool isClockDirect, string Key, Vector3D Axis, TimeSpan Time)
        {
            // Starts an endless spin of the keyed model about the center of its content bounds.
            // The first AxisAngleRotation3D found in its Transform is the start angle, the
            // original Transform is saved in an AniItems record, and the model's Transform is then
            // replaced by a group holding only the animated rotation, so earlier translate and
            // scale stop applying until the stop restores them.
            ModelVisual3D mv = GetModelVisual3D(Key);

            // An unknown key does nothing and records no entry.
            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();
            AxisAngleRotation3D beforTransrot3 = null;
            AniItems aniItem = new AniItems();
            aniItem.Key = Key;
            aniItem.isLastAngle = isLastAngle;
            aniItem.Axis = Axis;

            if (mv.Transform != null)
            {
                aniItem.Trans = mv.Transform;
                Transform3DGroup trg3 = new Transform3DGroup();

                if (aniItem.Trans.GetType() == typeof(Transform3DGroup))
                {
                    trg3 = (Transform3DGroup)aniItem.Trans;

                    for (int i = 0; i < trg3.Children.Count; i++)
                    {
                        Transform3D t3 = trg3.Children[i];

                        if (t3.GetType() == typeof(RotateTransform3D))
                        {
                            RotateTransform3D rt3 = (RotateTransform3D)t3;

                            if (rt3.Rotation != null && rt3.Rotation.GetType() == typeof(AxisAngleRotation3D))
                            {
                                // The break keeps the first axis-angle rotation in the group as
                                // the starting rotation.
                                beforTransrot3 = (AxisAngleRotation3D)rt3.Rotation; break;
                            }
                        }
                    }
                }
                else if (aniItem.Trans.GetType() == typeof(RotateTransform3D))
                {
                    // A lone RotateTransform3D must carry an AxisAngleRotation3D, since its
                    // rotation is cast to that type.
                    RotateTransform3D r1 = new RotateTransform3D();
                    r1 = (RotateTransform3D)aniItem.Trans;
                    beforTransrot3 = (AxisAngleRotation3D)r1.Rotation;
                }
                else if (aniItem.Trans.GetType() == typeof(MatrixTransform3D))
                {
                    MatrixTransform3D r1 = (MatrixTransform3D)aniItem.Trans;
                }
            }

            rotateTransform = new RotateTransform3D();
            // mv.Content must be non-null, since its bounds give the center of rotation. Example:
            // bounds X 0 and Size.X 4 put CenterX at 2.
            rotateTransform.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.Size.X / 2);
            rotateTransform.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.Size.Y / 2);
            rotateTransform.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.Size.Z / 2);

            // With no earlier rotation the spin starts from zero degrees about +Y.
            if (beforTransrot3 == null)
                beforTransrot3 = new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0);

            Rotation3DAnimation Ani_Rot = new Rotation3DAnimation();
            Ani_Rot.From = beforTransrot3;
            Ani_Rot.Duration = Time;

            // Each pass adds 90 degrees (-90 when clockwise) about Axis over Time; IsCumulative
            // with a forever repeat makes every pass continue from where the last ended, so a
            // one-second Time gives a steady 90 degrees per second.
            if (isClockDirect)
                Ani_Rot.By = new AxisAngleRotation3D(Axis, -90);
            else
                Ani_Rot.By = new AxisAngleRotation3D(Axis, 90);

            Ani_Rot.RepeatBehavior = RepeatBehavior.Forever;
            Ani_Rot.IsCumulative = true;
            trGp.Children.Add(rotateTransform);
            mv.Transform = trGp;
            MainAniItems.Add(aniItem);
            // The animation starts on the shared rotateTransform after the record is stored.
            rotateTransform.BeginAnimation(RotateTransform3D.RotationProperty, Ani_Rot);
        }

        /// <summary>
        /// 막대축 에니메이션 스탑(제자리 회전 종료).
        /// </summary>
        /// <param name="Key">키 값.</param>
        public void Ani_RotateStop_C(string Key)
        {
            // Records are matched after ExtensionString.ToTrimLower on both keys, but the
            // DrawItems search below uses plain equality with the stored key. Only the first
            // matching record is handled, and it is removed even when no drawn item matches.
            for (int i = 0; i < MainAniItems.Count; i++)
            {
                AniItems a = (AniItems)MainAniItems[i];

                if (ExtensionString.ToTrimLower(a.Key) == ExtensionString.ToTrimLower(Key))
                {
                    for (int k = 0; k < DrawItems.Count; k++)
                    {
                        if (DrawItems[k].Key == a.Key)
                        {
                            // Keeping the last angle reads the animated value of the shared
                            // rotateTransform, relying on the animation producing a
                            // QuaternionRotation3D, and freezes it into a plain rotation about the
                            // content center. Replacing the model's Transform detaches the
                            // animated transform, which stops the visible motion.
                            if (a.isLastAngle)
                            {
                                QuaternionRotation3D qt3d = ((QuaternionRotation3D)rotateTransform.Rotation);
                                RotateTransform3D Als = new RotateTransform3D();
                                AxisAngleRotation3D v3d = new AxisAngleRotation3D(qt3d.Quaternion.Axis, qt3d.Quaternion.Angle);
                                Als.Rotation = v3d;
                                Transform3DGroup trGp = new Transform3DGroup();

                                Als.CenterX = DrawItems[k].Model.Content.Bounds.X + (DrawItems[k].Model.Content.Bounds.Size.X / 2);
                                Als.CenterY = DrawItems[k].Model.Content.Bounds.Y + (DrawItems[k].Model.Content.Bounds.Size.Y / 2);
                                Als.CenterZ = DrawItems[k].Model.Content.Bounds.Z + (DrawItems[k].Model.Content.Bounds.Size.Z / 2);
                                trGp.Children.Add(Als);
                                DrawItems[k].Model.Transform = trGp;
                            }
                            else
                            {
                                // Otherwise the Transform saved at start is put back; a model that
                                // had none gets a group with a zero-angle rotation, which leaves
                                // it unrotated.
                                if (MainAniItems[i].Trans != null)
                                {
                                    DrawItems[k].Model.Transform = MainAniItems[i].Trans;
                                }
                                else
                                {
                                    RotateTransform3D Als = new RotateTransform3D();
                                    AxisAngleRotation3D v3d = new AxisAngleRotation3D(new Vector3D(0, 0, 0), 0);
                                    Transform3DGroup trGp = new Transform3DGroup();
                                    Als.Rotation = v3d;
                                    trGp.Children.Add(Als);
                                    DrawItems[k].Model.Transform = trGp;
                                }
                            }

                            break;
                        }
                    }

                    MainAniItems.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 막대축 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="Key">구별할 키 값.</param>
        /// <param name="Axis">회전축.</param>
        /// <param name="Angle">회전각.</param>
        /// <param name="Time">시간.</param>
        public void Ani_RotateStart_U(string Key, Vector3D Axis, double Angle, TimeSpan Time)
        {
            // Runs a single rotation from the model's current axis-angle rotation to Axis and
            // Angle over Time, with no repeat. Like the endless version it replaces the Transform
            // with a group holding only the rotation, but it saves nothing, so no stop method
            // restores the earlier Transform. The default HoldEnd fill keeps the final angle.
            ModelVisual3D mv = GetModelVisual3D(Key);

            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();
            AxisAngleRotation3D beforTransrot3 = null;

            if (mv.Transform != null)
            {
                Transform3DGroup trg3 = new Transform3DGroup();

                if (mv.Transform.GetType() == typeof(Transform3DGroup))
                {
                    trg3 = (Transform3DGroup)mv.Transform;

                    for (int i = 0; i < trg3.Children.Count; i++)
                    {
                        Transform3D t3 = trg3.Children[i];

                        if (t3.GetType() == typeof(RotateTransform3D))
                        {
                            RotateTransform3D rt3 = (RotateTransform3D)t3;

                            if (rt3.Rotation != null && rt3.Rotation.GetType() == typeof(AxisAngleRotation3D))
                            {
                                beforTransrot3 = (AxisAngleRotation3D)rt3.Rotation; break;
                            }
                        }
                    }
                }
                else if (mv.Transform.GetType() == typeof(RotateTransform3D))
                {
                    RotateTransform3D r1 = new RotateTransform3D();
                    r1 = (RotateTransform3D)mv.Transform;
                    beforTransrot3 = (AxisAngleRotation3D)r1.Rotation;
                }
                else if (mv.Transform.GetType() == typeof(MatrixTransform3D))
                {
                    MatrixTransform3D r1 = (MatrixTransform3D)mv.Transform;
                }
            }

            rotateTransform = new RotateTransform3D();
            rotateTransform.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.Size.X / 2);
            rotateTransform.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.Size.Y / 2);
            rotateTransform.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.Size.Z / 2);

            if (beforTransrot3 == null)
                beforTransrot3 = new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0);

            Rotation3DAnimation Ani_Rot = new Rotation3DAnimation();
            Ani_Rot.From = beforTransrot3;
            Ani_Rot.Duration = Time;
            // To is absolute: Angle is the final angle about Axis, not an amount added to the
            // start.
            Ani_Rot.To = new AxisAngleRotation3D(Axis, Angle);
            trGp.Children.Add(rotateTransform);
            mv.Transform = trGp;
            rotateTransform.BeginAnimation(RotateTransform3D.RotationProperty, Ani_Rot);
        }

        /// <summary>
        /// 막대축 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="isLastAngle">마지막 위치 유지.</param>
        /// <param name="isClockDirect">시계방향.</param>
        /// <param name="Key">구별할 객체.</param>
        /// <param name="Axis">회전축.</param>
        /// <param name="Time">시간.</param>
        public void Ani_RotateStart_C(bool isLastAngle, bool isClockDirect, ModelVisual3D Key, Vector3D Axis, TimeSpan Time)
        {
            // Same as the string overload but keyed by the model reference, so the model need not
            // be registered in DrawItems; a null Transform is first replaced by an empty group.
            ModelVisual3D mv = Key;

            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();
            AxisAngleRotation3D beforTransrot3 = null;

            AniItems aniItem = new AniItems();
            aniItem.ModelKey = Key;
            aniItem.isLastAngle = isLastAngle;
            aniItem.Axis = Axis;

            if (mv.Transform != null)
            {
                aniItem.Trans = mv.Transform;
                Transform3DGroup trg3 = new Transform3DGroup();

                if (aniItem.Trans.GetType() == typeof(Transform3DGroup))
                {
                    trg3 = (Transform3DGroup)aniItem.Trans;

                    for (int i = 0; i < trg3.Children.Count; i++)
                    {
                        Transform3D t3 = trg3.Children[i];

                        if (t3.GetType() == typeof(RotateTransform3D))
                        {
                            RotateTransform3D rt3 = (RotateTransform3D)t3;

                            if (rt3.Rotation != null && rt3.Rotation.GetType() == typeof(AxisAngleRotation3D))
                            {
                                beforTransrot3 = (AxisAngleRotation3D)rt3.Rotation; break;
                            }
                        }
                    }
                }
                else if (aniItem.Trans.GetType() == typeof(RotateTransform3D))
                {
                    RotateTransform3D r1 = new RotateTransform3D();
                    r1 = (RotateTransform3D)aniItem.Trans;
                    beforTransrot3 = (AxisAngleRotation3D)r1.Rotation;
                }
                else if (aniItem.Trans.GetType() == typeof(MatrixTransform3D))
                {
                    MatrixTransform3D r1 = (MatrixTransform3D)aniItem.Trans;
                }
            }
            else
            {
                mv.Transform = new Transform3DGroup();
            }

            rotateTransform = new RotateTransform3D();
            rotateTransform.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.Size.X / 2);
            rotateTransform.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.Size.Y / 2);
            rotateTransform.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.Size.Z / 2);

            if (beforTransrot3 == null)
                beforTransrot3 = new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0);

            Rotation3DAnimation Ani_Rot = new Rotation3DAnimation();
            Ani_Rot.From = beforTransrot3;
            Ani_Rot.Duration = Time;

            if (isClockDirect)
                Ani_Rot.By = new AxisAngleRotation3D(Axis, -90);
            else
                Ani_Rot.By = new AxisAngleRotation3D(Axis, 90);

            Ani_Rot.RepeatBehavior = RepeatBehavior.Forever;
            Ani_Rot.IsCumulative = true;
            trGp.Children.Add(rotateTransform);
            mv.Transform = trGp;

            MainAniItems.Add(aniItem);

            rotateTransform.BeginAnimation(RotateTransform3D.RotationProperty, Ani_Rot);
        }

        /// <summary>
        /// 막대축 에니메이션 스탑(제자리 회전 종료).
        /// </summary>
        /// <param name="Key">키 객체.</param>
        public void Ani_RotateStop_C(ModelVisual3D Key)
        {
            // Matches the record by reference; restore and last-angle rules are the same as in the
            // string overload, with the center taken from the record's own model.
            for (int i = 0; i < MainAniItems.Count; i++)
            {
                AniItems a = (AniItems)MainAniItems[i];

                if (a.ModelKey == Key)
                {
                    if (a.isLastAngle)
                    {
                        QuaternionRotation3D qt3d = ((QuaternionRotation3D)rotateTransform.Rotation);
                        RotateTransform3D Als = new RotateTransform3D();
                        AxisAngleRotation3D v3d = new AxisAngleRotation3D(qt3d.Quaternion.Axis, qt3d.Quaternion.Angle);
                        Als.Rotation = v3d;
                        Transform3DGroup trGp = new Transform3DGroup();

                        Als.CenterX = a.ModelKey.Content.Bounds.X + (a.ModelKey.Content.Bounds.Size.X / 2);
                        Als.CenterY = a.ModelKey.Content.Bounds.Y + (a.ModelKey.Content.Bounds.Size.Y / 2);
                        Als.CenterZ = a.ModelKey.Content.Bounds.Z + (a.ModelKey.Content.Bounds.Size.Z / 2);
                        trGp.Children.Add(Als);
                        a.ModelKey.Transform = trGp;
                    }
                    else
                    {
                        if (MainAniItems[i].Trans != null)
                        {
                            a.ModelKey.Transform = MainAniItems[i].Trans;
                        }
                        else
                        {
                            RotateTransform3D Als = new RotateTransform3D();
                            AxisAngleRotation3D v3d = new AxisAngleRotation3D(new Vector3D(0, 0, 0), 0);
                            Transform3DGroup trGp = new Transform3DGroup();
                            Als.Rotation = v3d;
                            trGp.Children.Add(Als);
                            a.ModelKey.Transform = trGp;
                        }
                    }

                    MainAniItems.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 막대축 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="Key">객체.</param>
        /// <param name="Axis">회전축.</param>
        /// <param name="Angle">회전각.</param>
        /// <param name="Time">시간.</param>
        public void Ani_RotateStart_U(ModelVisual3D Key, Vector3D Axis, double Angle, TimeSpan Time)
        {
            // Model-reference form of the one-shot rotation; nothing is recorded and a null
            // Transform first becomes an empty group.
            ModelVisual3D mv = Key;

            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();
            AxisAngleRotation3D beforTransrot3 = null;

            if (mv.Transform != null)
            {
                Transform3DGroup trg3 = new Transform3DGroup();

                if (mv.Transform.GetType() == typeof(Transform3DGroup))
                {
                    trg3 = (Transform3DGroup)mv.Transform;

                    for (int i = 0; i < trg3.Children.Count; i++)
                    {
                        Transform3D t3 = trg3.Children[i];

                        if (t3.GetType() == typeof(RotateTransform3D))
                        {
                            RotateTransform3D rt3 = (RotateTransform3D)t3;

                            if (rt3.Rotation != null && rt3.Rotation.GetType() == typeof(AxisAngleRotation3D))
                            {
                                beforTransrot3 = (AxisAngleRotation3D)rt3.Rotation; break;
                            }
                        }
                    }
                }
                else if (mv.Transform.GetType() == typeof(RotateTransform3D))
                {
                    RotateTransform3D r1 = new RotateTransform3D();
                    r1 = (RotateTransform3D)mv.Transform;
                    beforTransrot3 = (AxisAngleRotation3D)r1.Rotation;
                }
                else if (mv.Transform.GetType() == typeof(MatrixTransform3D))
                {
                    MatrixTransform3D r1 = (MatrixTransform3D)mv.Transform;
                }
            }
            else
            {
                mv.Transform = new Transform3DGroup();
            }

            rotateTransform = new RotateTransform3D();
            rotateTransform.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.Size.X / 2);
            rotateTransform.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.Size.Y / 2);
            rotateTransform.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.Size.Z / 2);

            if (beforTransrot3 == null)
                beforTransrot3 = new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0);

            Rotation3DAnimation Ani_Rot = new Rotation3DAnimation();
            Ani_Rot.From = beforTransrot3;
            Ani_Rot.Duration = Time;
            Ani_Rot.To = new AxisAngleRotation3D(Axis, Angle);
            trGp.Children.Add(rotateTransform);
            mv.Transform = trGp;
            rotateTransform.BeginAnimation(RotateTransform3D.RotationProperty, Ani_Rot);
        }
        #endregion
        #region "Scale"
        /// <summary>
        /// 크기 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="isLastScale"></param>
        /// <param name="Key"></param>
        /// <param name="StartScale"></param>
        /// <param name="EndScale"></param>
        /// <param name="Time"></param>
        /// <param name="isCenter"></param>
        public void Ani_ScaleStart_C(bool isLastScale, string Key, Vector3D StartScale, Vector3D EndScale, Duration Time, bool isCenter)
        {
            // The keep-last flag goes into the shared iscaleTransform3D before the key lookup, so
            // it changes even when the key is unknown; the stop call reads it.
            iscaleTransform3D = isLastScale;
            ModelVisual3D mv = GetModelVisual3D(Key);
            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();

            // mv.Transform must be non-null here; the string overloads do not create one.
            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isSc = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(ScaleTransform3D))
                    {
                        // An existing ScaleTransform3D becomes the shared sc and is animated in
                        // place.
                        sc = (ScaleTransform3D)trGp.Children[i];

                        // With isCenter false the scale is centered on the minimum corner of the
                        // content bounds, so the model grows away from that corner; with true it
                        // is centered on the bounds' middle. Example: bounds X 2 and SizeX 4 give
                        // CenterX 2 or 4.
                        if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X;
                            sc.CenterY = mv.Content.Bounds.Y;
                            sc.CenterZ = mv.Content.Bounds.Z;
                        }
                        else   //중앙에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                            sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                            sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                        }

                        isSc = true;

                        break;
                    }
                }

                // Without a scale in the group, the shared sc instance itself, possibly left from
                // an earlier call, is re-centered, reset to 1 and appended.
                if (isSc == false)
                {
                    if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X;
                        sc.CenterY = mv.Content.Bounds.Y;
                        sc.CenterZ = mv.Content.Bounds.Z;
                    }
                    else   //중앙에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                        sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                        sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                    }

                    sc.ScaleX = 1;
                    sc.ScaleY = 1;
                    sc.ScaleZ = 1;
                    trGp.Children.Add(sc);
                }
            }
            else if (mv.Transform.GetType() == typeof(ScaleTransform3D))
            {
                // A lone ScaleTransform3D is moved into a new group and animated in place.
                sc = (ScaleTransform3D)mv.Transform;

                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                trGp.Children.Add(sc);
            }
            else
            {
                // Any other single transform is replaced by a group holding only sc.
                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                sc.ScaleX = 1;
                sc.ScaleY = 1;
                sc.ScaleZ = 1;

                trGp.Children.Add(sc);
            }
            // Each axis animates from StartScale to EndScale, reverses and repeats forever.
            // Example: Start (1,1,1), End (2,2,2) and one second double the size over one second,
            // shrink it back over the next, and so on.
            DoubleAnimation da = new DoubleAnimation();
            DoubleAnimation da1 = new DoubleAnimation();
            DoubleAnimation da2 = new DoubleAnimation();
            da.To = EndScale.X;
            da1.To = EndScale.Y;
            da2.To = EndScale.Z;
            da.From = StartScale.X;
            da1.From = StartScale.Y;
            da2.From = StartScale.Z;
            da.Duration = da1.Duration = da2.Duration = Time;
            da.AutoReverse = da1.AutoReverse = da2.AutoReverse = true;
            da.RepeatBehavior = da1.RepeatBehavior = da2.RepeatBehavior = RepeatBehavior.Forever;

            mv.Transform = trGp;
            // beforeScale is a fixed copy of the start scale with sc's center, put back by the
            // stop when the last scale is not kept.
            beforeScale = new ScaleTransform3D(StartScale, new Point3D(sc.CenterX, sc.CenterY, sc.CenterZ));
            sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, da);
            sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, da1);
            sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, da2);
        }

        /// <summary>
        /// 크기 에니메이션 Rotation 종료(제자리 회전 종료).
        /// </summary>
        /// <param name="Key"></param>
        public void Ani_ScaleStop_C(string Key)
        {
            // Handles the first DrawItems entry whose Key equals Key exactly and whose Transform
            // is a group. The first scale in the group is removed and a replacement is appended,
            // so a scale that came before a translate ends up after it.
            Transform3DGroup trGp = new Transform3DGroup();
            ScaleTransform3D sc1 = new ScaleTransform3D();
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (DrawItems[i].Key == Key)
                {
                    if (DrawItems[i].Model.Transform.GetType() == typeof(Transform3DGroup))
                    {
                        if (DrawItems[i].Model.Transform.GetType() == typeof(Transform3DGroup))
                        {
                            trGp = (Transform3DGroup)DrawItems[i].Model.Transform;

                            for (int s = 0; s < trGp.Children.Count; s++)
                            {
                                if (trGp.Children[s].GetType() == typeof(ScaleTransform3D))
                                {
                                    sc1 = (ScaleTransform3D)trGp.Children[s];
                                    trGp.Children.RemoveAt(s);
                                    break;
                                }
                            }
                        }
                        else
                        {

                        }
                        // Keeping the last scale reads sc's current animated values before the
                        // animations are cleared, since after BeginAnimation with null the
                        // properties return their base values. The new scale keeps the removed
                        // one's center.
                        if (iscaleTransform3D)
                        {
                            double sx = sc.ScaleX;
                            double sy = sc.ScaleY;
                            double sz = sc.ScaleZ;
                            trGp.Children.Add(new ScaleTransform3D(new Vector3D(sx, sy, sz), new Point3D(sc1.CenterX, sc1.CenterY, sc1.CenterZ)));
                            sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, null);
                            sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, null);
                            sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, null);
                            DrawItems[i].Model.Transform = trGp;

                        }
                        else
                        {
                            // Otherwise beforeScale, the start scale saved by the endless start,
                            // is appended.
                            iscaleTransform3D = false;
                            trGp.Children.Add(beforeScale);
                            sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, null);
                            sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, null);
                            sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, null);
                            DrawItems[i].Model.Transform = trGp;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 크기 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="Key">객체.</param>
        /// <param name="StartScale">시작 스케일.</param>
        /// <param name="EndScale">종료 스케일.</param>
        /// <param name="Time">시간.</param>
        /// <param name="isAutoReverse"></param>
        /// <param name="isCenter"></param>
        public void Ani_ScaleStart_U(string Key, Vector3D StartScale, Vector3D EndScale, Duration Time, bool isAutoReverse, bool isCenter)
        {
            // One-shot version: no repeat, no saved beforeScale and no keep-last flag. With
            // isAutoReverse the scale returns to StartScale at the end; without it the default
            // HoldEnd fill keeps EndScale.
            ModelVisual3D mv = GetModelVisual3D(Key);
            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();

            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isSc = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(ScaleTransform3D))
                    {
                        sc = (ScaleTransform3D)trGp.Children[i];

                        if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X;
                            sc.CenterY = mv.Content.Bounds.Y;
                            sc.CenterZ = mv.Content.Bounds.Z;
                        }
                        else   //중앙에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                            sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                            sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                        }

                        isSc = true;

                        break;
                    }
                }

                if (isSc == false)
                {
                    if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X;
                        sc.CenterY = mv.Content.Bounds.Y;
                        sc.CenterZ = mv.Content.Bounds.Z;
                    }
                    else   //중앙에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                        sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                        sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                    }

                    sc.ScaleX = 1;
                    sc.ScaleY = 1;
                    sc.ScaleZ = 1;
                    trGp.Children.Add(sc);
                }
            }
            else if (mv.Transform.GetType() == typeof(ScaleTransform3D))
            {
                sc = (ScaleTransform3D)mv.Transform;

                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                trGp.Children.Add(sc);
            }
            else
            {
                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                sc.ScaleX = 1;
                sc.ScaleY = 1;
                sc.ScaleZ = 1;

                trGp.Children.Add(sc);
            }
            DoubleAnimation da = new DoubleAnimation();
            DoubleAnimation da1 = new DoubleAnimation();
            DoubleAnimation da2 = new DoubleAnimation();
            da.To = EndScale.X;
            da1.To = EndScale.Y;
            da2.To = EndScale.Z;
            da.From = StartScale.X;
            da1.From = StartScale.Y;
            da2.From = StartScale.Z;
            da.Duration = da1.Duration = da2.Duration = Time;
            da.AutoReverse = da1.AutoReverse = da2.AutoReverse = isAutoReverse;

            mv.Transform = trGp;
            sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, da);
            sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, da1);
            sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, da2);
        }
        /// <summary>
        /// 크기 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="isLastScale"></param>
        /// <param name="Model"></param>
        /// <param name="StartScale"></param>
        /// <param name="EndScale"></param>
        /// <param name="Time"></param>
        /// <param name="isCenter"></param>
        public void Ani_ScaleStart_C(bool isLastScale, ModelVisual3D Model, Vector3D StartScale, Vector3D EndScale, Duration Time, bool isCenter)
        {
            // Model-reference version of the endless scale; unlike the string version it first
            // gives a model with a null Transform an empty group.
            iscaleTransform3D = isLastScale;
            ModelVisual3D mv = Model;
            if (mv == null) return;
            if (mv.Transform == null) mv.Transform = new Transform3DGroup();
            Transform3DGroup trGp = new Transform3DGroup();

            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isSc = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(ScaleTransform3D))
                    {
                        sc = (ScaleTransform3D)trGp.Children[i];

                        if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X;
                            sc.CenterY = mv.Content.Bounds.Y;
                            sc.CenterZ = mv.Content.Bounds.Z;
                        }
                        else   //중앙에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                            sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                            sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                        }

                        isSc = true;

                        break;
                    }
                }

                if (isSc == false)
                {
                    if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X;
                        sc.CenterY = mv.Content.Bounds.Y;
                        sc.CenterZ = mv.Content.Bounds.Z;
                    }
                    else   //중앙에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                        sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                        sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                    }

                    sc.ScaleX = 1;
                    sc.ScaleY = 1;
                    sc.ScaleZ = 1;
                    trGp.Children.Add(sc);
                }
            }
            else if (mv.Transform.GetType() == typeof(ScaleTransform3D))
            {
                sc = (ScaleTransform3D)mv.Transform;

                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                trGp.Children.Add(sc);
            }
            else
            {
                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                sc.ScaleX = 1;
                sc.ScaleY = 1;
                sc.ScaleZ = 1;

                trGp.Children.Add(sc);
            }
            DoubleAnimation da = new DoubleAnimation();
            DoubleAnimation da1 = new DoubleAnimation();
            DoubleAnimation da2 = new DoubleAnimation();
            da.To = EndScale.X;
            da1.To = EndScale.Y;
            da2.To = EndScale.Z;
            da.From = StartScale.X;
            da1.From = StartScale.Y;
            da2.From = StartScale.Z;
            da.Duration = da1.Duration = da2.Duration = Time;
            da.AutoReverse = da1.AutoReverse = da2.AutoReverse = true;
            da.RepeatBehavior = da1.RepeatBehavior = da2.RepeatBehavior = RepeatBehavior.Forever;

            mv.Transform = trGp;
            beforeScale = new ScaleTransform3D(StartScale, new Point3D(sc.CenterX, sc.CenterY, sc.CenterZ));
            sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, da);
            sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, da1);
            sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, da2);
        }

        /// <summary>
        /// 크기 에니메이션 Rotation 종료(제자리 회전 종료).
        /// </summary>
        /// <param name="Model"></param>
        public void Ani_ScaleStop_C(ModelVisual3D Model)
        {
            // Same restore rules as the string overload. A lone ScaleTransform3D is only read for
            // its center, and the model then receives a new group holding just the replacement
            // scale.
            Transform3DGroup trGp = new Transform3DGroup();
            ScaleTransform3D sc1 = new ScaleTransform3D();

            if (Model.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)Model.Transform;

                for (int s = 0; s < trGp.Children.Count; s++)
                {
                    if (trGp.Children[s].GetType() == typeof(ScaleTransform3D))
                    {
                        sc1 = (ScaleTransform3D)trGp.Children[s];
                        trGp.Children.RemoveAt(s);
                        break;
                    }
                }
            }
            else if (Model.Transform.GetType() == typeof(ScaleTransform3D))
            {
                sc1 = (ScaleTransform3D)Model.Transform;
            }
            if (iscaleTransform3D)
            {
                double sx = sc.ScaleX;
                double sy = sc.ScaleY;
                double sz = sc.ScaleZ;
                trGp.Children.Add(new ScaleTransform3D(new Vector3D(sx, sy, sz), new Point3D(sc1.CenterX, sc1.CenterY, sc1.CenterZ)));
                sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, null);
                sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, null);
                sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, null);
                Model.Transform = trGp;

            }
            else
            {
                iscaleTransform3D = false;
                trGp.Children.Add(beforeScale);
                sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, null);
                sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, null);
                sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, null);
                Model.Transform = trGp;
            }
        }
        /// <summary>
        /// 크기 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="Key">객체.</param>
        /// <param name="StartScale">시작 스케일.</param>
        /// <param name="EndScale">종료 스케일.</param>
        /// <param name="Time">시간.</param>
        /// <param name="isAutoReverse"></param>
        /// <param name="isCenter"></param>
        public void Ani_ScaleStart_U(ModelVisual3D Key, Vector3D StartScale, Vector3D EndScale, Duration Time, bool isAutoReverse, bool isCenter)
        {
            // Model-reference version of the one-shot scale; a null Transform first becomes an
            // empty group.
            ModelVisual3D mv = Key;
            if (mv == null) return;
            if (mv.Transform == null) mv.Transform = new Transform3DGroup();

            Transform3DGroup trGp = new Transform3DGroup();

            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isSc = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(ScaleTransform3D))
                    {
                        sc = (ScaleTransform3D)trGp.Children[i];

                        if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X;
                            sc.CenterY = mv.Content.Bounds.Y;
                            sc.CenterZ = mv.Content.Bounds.Z;
                        }
                        else   //중앙에서 크기변경.
                        {
                            sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                            sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                            sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                        }

                        isSc = true;

                        break;
                    }
                }

                if (isSc == false)
                {
                    if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X;
                        sc.CenterY = mv.Content.Bounds.Y;
                        sc.CenterZ = mv.Content.Bounds.Z;
                    }
                    else   //중앙에서 크기변경.
                    {
                        sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                        sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                        sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                    }

                    sc.ScaleX = 1;
                    sc.ScaleY = 1;
                    sc.ScaleZ = 1;
                    trGp.Children.Add(sc);
                }
            }
            else if (mv.Transform.GetType() == typeof(ScaleTransform3D))
            {
                sc = (ScaleTransform3D)mv.Transform;

                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                trGp.Children.Add(sc);
            }
            else
            {
                if (isCenter == false)   //X,Y,Z축의 중심에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X;
                    sc.CenterY = mv.Content.Bounds.Y;
                    sc.CenterZ = mv.Content.Bounds.Z;
                }
                else   //중앙에서 크기변경.
                {
                    sc.CenterX = mv.Content.Bounds.X + (mv.Content.Bounds.SizeX / 2);
                    sc.CenterY = mv.Content.Bounds.Y + (mv.Content.Bounds.SizeY / 2);
                    sc.CenterZ = mv.Content.Bounds.Z + (mv.Content.Bounds.SizeZ / 2);
                }

                sc.ScaleX = 1;
                sc.ScaleY = 1;
                sc.ScaleZ = 1;

                trGp.Children.Add(sc);
            }
            DoubleAnimation da = new DoubleAnimation();
            DoubleAnimation da1 = new DoubleAnimation();
            DoubleAnimation da2 = new DoubleAnimation();
            da.To = EndScale.X;
            da1.To = EndScale.Y;
            da2.To = EndScale.Z;
            da.From = StartScale.X;
            da1.From = StartScale.Y;
            da2.From = StartScale.Z;
            da.Duration = da1.Duration = da2.Duration = Time;
            da.AutoReverse = da1.AutoReverse = da2.AutoReverse = isAutoReverse;

            mv.Transform = trGp;
            sc.BeginAnimation(ScaleTransform3D.ScaleXProperty, da);
            sc.BeginAnimation(ScaleTransform3D.ScaleYProperty, da1);
            sc.BeginAnimation(ScaleTransform3D.ScaleZProperty, da2);
        }
        #endregion
        #region "Loacation"

        /// <summary>
        /// Keep-last flag for location animations, set by Ani_LocationStart_C and read by
        /// Ani_LocationStop_C.
        /// </summary>
        private bool isTranTransform3D = false;
        /// <summary>
        /// Assigned the same instance as ttran on each endless start, not a copy of its offsets;
        /// once the stop clears the animation, that instance shows its base offset again.
        /// </summary>
        private TranslateTransform3D beforeloaction = new TranslateTransform3D();
        /// <summary>
        /// The translate animated by the most recent location start; a model without a translate in
        /// its group gets this shared instance appended.
        /// </summary>
        private TranslateTransform3D ttran = new TranslateTransform3D();
        /// <summary>
        /// 좌표 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="isLastScale"></param>
        /// <param name="Key"></param>
        /// <param name="EndPoint"></param>
        /// <param name="Time"></param>
        public void Ani_LocationStart_C(bool isLastScale, string Key, Vector3D EndPoint, Duration Time)
        {
            // Moves the keyed model back and forth forever between its current translate offset
            // and EndPoint, an absolute offset. The group's first TranslateTransform3D is animated
            // in place; without one, the shared ttran is added. Example: offset (0,0,0), EndPoint
            // (10,0,0) and two seconds reach X 10 in two seconds and return in the next two.
            ModelVisual3D mv = GetModelVisual3D(Key);
            if (mv == null) return;
            isTranTransform3D = isLastScale;
            Transform3DGroup trGp = new Transform3DGroup();

            // mv.Transform must be non-null here; the string overloads do not create one.
            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isTran = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(TranslateTransform3D))  //원본 위치 백업.
                    {
                        ttran = (TranslateTransform3D)trGp.Children[i];
                        isTran = true;
                        break;
                    }
                }

                if (!isTran) trGp.Children.Add(ttran); //없다면 생성.
            }
            else if (mv.Transform.GetType() == typeof(TranslateTransform3D))
            {
                ttran = (TranslateTransform3D)mv.Transform;
                trGp.Children.Add(ttran);
            }
            else
            {
                // For a BoxVisual3D with no group or translate, a new translate starts at the
                // box's Center values; other models reuse the shared ttran with whatever offset it
                // holds.
                if (mv.GetType() == typeof(BoxVisual3D))
                {
                    BoxVisual3D bx = (BoxVisual3D)mv;
                    ttran = new TranslateTransform3D(new Vector3D(bx.Center.X, bx.Center.Y, bx.Center.Z));
                }

                trGp.Children.Add(ttran);
            }
            beforeloaction = ttran;
            mv.Transform = trGp;

            DoubleAnimation da_X = new DoubleAnimation();
            DoubleAnimation da_Y = new DoubleAnimation();
            DoubleAnimation da_Z = new DoubleAnimation();

            // Reading an offset while an earlier animation still runs returns its current animated
            // value, so a restart begins where the model currently is.
            da_X.From = ttran.OffsetX;
            da_Y.From = ttran.OffsetY;
            da_Z.From = ttran.OffsetZ;

            da_X.To = EndPoint.X;
            da_Y.To = EndPoint.Y;
            da_Z.To = EndPoint.Z;

            da_X.Duration = da_Y.Duration = da_Z.Duration = Time;
            da_X.AutoReverse = da_Y.AutoReverse = da_Z.AutoReverse = true;
            da_X.RepeatBehavior = da_Y.RepeatBehavior = da_Z.RepeatBehavior = RepeatBehavior.Forever;

            da_X.FillBehavior = FillBehavior.HoldEnd;
            da_Y.FillBehavior = FillBehavior.HoldEnd;
            da_Z.FillBehavior = FillBehavior.HoldEnd;


            ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, da_X);
            ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, da_Y);
            ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, da_Z);
        }
        /// <summary>
        /// 좌표 에니메이션 Rotation 종료(제자리 회전 종료).
        /// </summary>
        /// <param name="Key">객체.</param>
        public void Ani_LocationStop_C(string Key)
        {
            // Handles the first DrawItems entry with this exact Key whose Transform is a group;
            // the first translate in it is removed and a replacement appended.
            Transform3DGroup trGp = new Transform3DGroup();
            TranslateTransform3D translate = new TranslateTransform3D();
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (DrawItems[i].Key == Key)
                {
                    if (DrawItems[i].Model.Transform.GetType() == typeof(Transform3DGroup))
                    {
                        trGp = (Transform3DGroup)DrawItems[i].Model.Transform;

                        for (int s = 0; s < trGp.Children.Count; s++)
                        {
                            if (trGp.Children[s].GetType() == typeof(TranslateTransform3D))
                            {
                                translate = (TranslateTransform3D)trGp.Children[s];
                                trGp.Children.RemoveAt(s);
                                break;
                            }
                        }

                        // The animated offsets are copied before BeginAnimation with null clears
                        // them, since afterwards the properties return their base values; the copy
                        // is then appended as a fixed translate.
                        if (isTranTransform3D)
                        {
                            double dopX = translate.OffsetX;
                            double dopY = translate.OffsetY;
                            double dopZ = translate.OffsetZ;
                            ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, null);
                            ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, null);
                            ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, null);

                            TranslateTransform3D ts = new TranslateTransform3D(dopX, dopY, dopZ);
                            trGp.Children.Add(ts);
                            DrawItems[i].Model.Transform = trGp;
                        }
                        else
                        {
                            // Otherwise the instance held in beforeloaction goes back in; once its
                            // animation is cleared it shows its base offset, the value the
                            // movement started from.
                            isTranTransform3D = false;
                            trGp.Children.Add(beforeloaction);
                            ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, null);
                            ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, null);
                            ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, null);

                            DrawItems[i].Model.Transform = trGp;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 좌표 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="Key">객체.</param>
        /// <param name="EndPoint">끝점.</param>
        /// <param name="Time">시간.</param>
        /// <param name="isAutoReverse">Return.</param>
        public void Ani_LocationStart_U(string Key, Vector3D EndPoint, Duration Time, bool isAutoReverse)
        {
            // One-shot move to EndPoint over Time with no repeat and nothing saved; with
            // isAutoReverse the model returns to its start, otherwise HoldEnd keeps it at
            // EndPoint.
            ModelVisual3D mv = GetModelVisual3D(Key);
            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();

            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isTran = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(TranslateTransform3D))  //원본 위치 백업.
                    {
                        ttran = (TranslateTransform3D)trGp.Children[i];
                        isTran = true;
                        break;
                    }
                }

                if (!isTran) trGp.Children.Add(ttran); //없다면 생성.
            }
            else if (mv.Transform.GetType() == typeof(TranslateTransform3D))
            {
                ttran = (TranslateTransform3D)mv.Transform;
                trGp.Children.Add(ttran);
            }
            else
            {
                if (mv.GetType() == typeof(BoxVisual3D))
                {
                    BoxVisual3D bx = (BoxVisual3D)mv;
                    ttran = new TranslateTransform3D(new Vector3D(bx.Center.X, bx.Center.Y, bx.Center.Z));
                }

                trGp.Children.Add(ttran);
            }

            mv.Transform = trGp;

            DoubleAnimation da_X = new DoubleAnimation();
            DoubleAnimation da_Y = new DoubleAnimation();
            DoubleAnimation da_Z = new DoubleAnimation();

            da_X.From = ttran.OffsetX;
            da_Y.From = ttran.OffsetY;
            da_Z.From = ttran.OffsetZ;

            da_X.To = EndPoint.X;
            da_Y.To = EndPoint.Y;
            da_Z.To = EndPoint.Z;

            da_X.Duration = da_Y.Duration = da_Z.Duration = Time;
            da_X.AutoReverse = da_Y.AutoReverse = da_Z.AutoReverse = isAutoReverse;

            da_X.FillBehavior = FillBehavior.HoldEnd;
            da_Y.FillBehavior = FillBehavior.HoldEnd;
            da_Z.FillBehavior = FillBehavior.HoldEnd;


            ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, da_X);
            ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, da_Y);
            ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, da_Z);
        }

        /// <summary>
        /// 좌표 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="isLastScale"></param>
        /// <param name="Key"></param>
        /// <param name="EndPoint"></param>
        /// <param name="Time"></param>
        public void Ani_LocationStart_C(bool isLastScale, ModelVisual3D Key, Vector3D EndPoint, Duration Time)
        {
            // Model-reference version of the endless move; a null Transform first becomes an empty
            // group.
            ModelVisual3D mv = Key;
            if (mv == null) return;
            isTranTransform3D = isLastScale;
            if (mv.Transform == null) mv.Transform = new Transform3DGroup();
            Transform3DGroup trGp = new Transform3DGroup();

            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isTran = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(TranslateTransform3D))  //원본 위치 백업.
                    {
                        ttran = (TranslateTransform3D)trGp.Children[i];
                        isTran = true;
                        break;
                    }
                }

                if (!isTran) trGp.Children.Add(ttran); //없다면 생성.
            }
            else if (mv.Transform.GetType() == typeof(TranslateTransform3D))
            {
                ttran = (TranslateTransform3D)mv.Transform;
                trGp.Children.Add(ttran);
            }
            else
            {
                if (mv.GetType() == typeof(BoxVisual3D))
                {
                    BoxVisual3D bx = (BoxVisual3D)mv;
                    ttran = new TranslateTransform3D(new Vector3D(bx.Center.X, bx.Center.Y, bx.Center.Z));
                }

                trGp.Children.Add(ttran);
            }
            beforeloaction = ttran;
            mv.Transform = trGp;

            DoubleAnimation da_X = new DoubleAnimation();
            DoubleAnimation da_Y = new DoubleAnimation();
            DoubleAnimation da_Z = new DoubleAnimation();

            da_X.From = ttran.OffsetX;
            da_Y.From = ttran.OffsetY;
            da_Z.From = ttran.OffsetZ;

            da_X.To = EndPoint.X;
            da_Y.To = EndPoint.Y;
            da_Z.To = EndPoint.Z;

            da_X.Duration = da_Y.Duration = da_Z.Duration = Time;
            da_X.AutoReverse = da_Y.AutoReverse = da_Z.AutoReverse = true;
            da_X.RepeatBehavior = da_Y.RepeatBehavior = da_Z.RepeatBehavior = RepeatBehavior.Forever;

            da_X.FillBehavior = FillBehavior.HoldEnd;
            da_Y.FillBehavior = FillBehavior.HoldEnd;
            da_Z.FillBehavior = FillBehavior.HoldEnd;


            ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, da_X);
            ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, da_Y);
            ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, da_Z);
        }
        /// <summary>
        /// 좌표 에니메이션 Rotation 종료(제자리 회전 종료).
        /// </summary>
        /// <param name="Key">객체.</param>
        public void Ani_LocationStop_C(ModelVisual3D Key)
        {
            // Acts only when the model's Transform is a group; the restore rules match the string
            // overload.
            Transform3DGroup trGp = new Transform3DGroup();
            TranslateTransform3D translate = new TranslateTransform3D();

            if (Key.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)Key.Transform;

                for (int s = 0; s < trGp.Children.Count; s++)
                {
                    if (trGp.Children[s].GetType() == typeof(TranslateTransform3D))
                    {
                        translate = (TranslateTransform3D)trGp.Children[s];
                        trGp.Children.RemoveAt(s);
                        break;
                    }
                }

                if (isTranTransform3D)
                {
                    double dopX = translate.OffsetX;
                    double dopY = translate.OffsetY;
                    double dopZ = translate.OffsetZ;
                    ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, null);
                    ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, null);
                    ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, null);

                    TranslateTransform3D ts = new TranslateTransform3D(dopX, dopY, dopZ);
                    trGp.Children.Add(ts);
                    Key.Transform = trGp;
                }
                else
                {
                    isTranTransform3D = false;
                    trGp.Children.Add(beforeloaction);
                    ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, null);
                    ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, null);
                    ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, null);

                    Key.Transform = trGp;
                }
            }
        }

        /// <summary>
        /// 좌표 에니메이션 Rotation 시작.(제자리 회전)
        /// </summary>
        /// <param name="Key">객체.</param>
        /// <param name="EndPoint">끝점.</param>
        /// <param name="Time">시간.</param>
        /// <param name="isAutoReverse">Return.</param>
        public void Ani_LocationStart_U(ModelVisual3D Key, Vector3D EndPoint, Duration Time, bool isAutoReverse)
        {
            // Model-reference version of the one-shot move; nothing is saved for a stop.
            ModelVisual3D mv = Key;
            if (mv == null) return;

            Transform3DGroup trGp = new Transform3DGroup();

            if (mv.Transform.GetType() == typeof(Transform3DGroup))
            {
                trGp = (Transform3DGroup)mv.Transform;
                bool isTran = false;

                for (int i = 0; i < trGp.Children.Count; i++)
                {
                    if (trGp.Children[i].GetType() == typeof(TranslateTransform3D))  //원본 위치 백업.
                    {
                        ttran = (TranslateTransform3D)trGp.Children[i];
                        isTran = true;
                        break;
                    }
                }

                if (!isTran) trGp.Children.Add(ttran); //없다면 생성.
            }
            else if (mv.Transform.GetType() == typeof(TranslateTransform3D))
            {
                ttran = (TranslateTransform3D)mv.Transform;
                trGp.Children.Add(ttran);
            }
            else
            {
                if (mv.GetType() == typeof(BoxVisual3D))
                {
                    BoxVisual3D bx = (BoxVisual3D)mv;
                    ttran = new TranslateTransform3D(new Vector3D(bx.Center.X, bx.Center.Y, bx.Center.Z));
                }

                trGp.Children.Add(ttran);
            }

            mv.Transform = trGp;

            DoubleAnimation da_X = new DoubleAnimation();
            DoubleAnimation da_Y = new DoubleAnimation();
            DoubleAnimation da_Z = new DoubleAnimation();

            da_X.From = ttran.OffsetX;
            da_Y.From = ttran.OffsetY;
            da_Z.From = ttran.OffsetZ;

            da_X.To = EndPoint.X;
            da_Y.To = EndPoint.Y;
            da_Z.To = EndPoint.Z;

            da_X.Duration = da_Y.Duration = da_Z.Duration = Time;
            da_X.AutoReverse = da_Y.AutoReverse = da_Z.AutoReverse = isAutoReverse;

            da_X.FillBehavior = FillBehavior.HoldEnd;
            da_Y.FillBehavior = FillBehavior.HoldEnd;
            da_Z.FillBehavior = FillBehavior.HoldEnd;


            ttran.BeginAnimation(TranslateTransform3D.OffsetXProperty, da_X);
            ttran.BeginAnimation(TranslateTransform3D.OffsetYProperty, da_Y);
            ttran.BeginAnimation(TranslateTransform3D.OffsetZProperty, da_Z);
        }
        #endregion
        #endregion
        #region "Draw 초기화 프로퍼티들."
        /// <summary>
        /// 작성된 모든 오브젝트들을 지웁니다.
        /// </summary>
        public void DrawClear()
        {
            // Removes every recorded primitive still in the viewport and forgets all records;
            // loaded file content and the axis visual are not in DrawItems, so they stay.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (Main.Children.Contains(DrawItems[i].Model))
                {
                    Main.Children.Remove(DrawItems[i].Model);
                }
            }

            DrawItems.Clear();
        }

        /// <summary>
        /// 키 값으로 검색하여 객체를 지웁니다.
        /// </summary>
        /// <param name="Key"></param>
        public void DrawRemoveKey(string Key)
        {
            // Removes only the first entry whose key matches after ExtensionString.ToTrimLower on
            // both sides.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DrawItems[i].Key) == ExtensionString.ToTrimLower(Key))
                {
                    Main.Children.Remove(DrawItems[i].Model);
                    DrawItems.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 그룹 값으로 검색하여 객체를 지원줍니다.
        /// </summary>
        /// <param name="Group"></param>
        public void DrawRemoveGroup(string Group)
        {
            // Removes every entry of the group; stepping i back after each removal rechecks the
            // slot the next entry moved into. Example: groups [a, a, b] with a removed: index 0
            // goes, i returns to 0, the second a is found and removed, and b stays.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DrawItems[i].Group) == ExtensionString.ToTrimLower(Group))
                {
                    Main.Children.Remove(DrawItems[i].Model);
                    DrawItems.Remove(DrawItems[i]);
                    i--;
                }
            }
        }

        /// <summary>
        /// 키 값, 그룹 값으로 검색하여 객체를 지원줍니다.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Group"></param>
        public void DrawRemoveKeyGroup(string Key, string Group)
        {
            // Both group and key must match after ExtensionString.ToTrimLower for an entry to be
            // removed.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DrawItems[i].Group) == ExtensionString.ToTrimLower(Group))
                {
                    if (ExtensionString.ToTrimLower(DrawItems[i].Key) == ExtensionString.ToTrimLower(Key))
                    {
                        Main.Children.Remove(DrawItems[i].Model);
                        DrawItems.RemoveAt(i);
                    }
                }
            }
        }
        #endregion
        #region "Draw 전역변수들"
        private class DrawItem
        {

            /// <summary>
            /// A drawn primitive with the names it was registered under; Key and Group default to
            /// empty strings.
            /// </summary>
            public string Key = "";
            public string Group = "";
            public ModelVisual3D Model = null;

            public DrawItem(string _Key, string _Group, ModelVisual3D _Model)
            {
                Key = _Key;
                Model = _Model;
                Group = _Group;
            }
        }
        /// <summary>
        /// Records for primitives drawn with addDirect true; the lookup, modify, remove and
        /// animation-stop methods search it in order, so the first match is the one found.
        /// </summary>
        private List<DrawItem> DrawItems = new List<DrawItem>();
        /// <summary>
        /// Shared ScaleTransform3D for scale animations: the start methods point it at the
        /// transform being animated, and the stops read its values and clear its animations.
        /// </summary>
        private ScaleTransform3D sc = new ScaleTransform3D();
        /// <summary>
        /// Start scale saved by the endless scale starts for the stop to put back.
        /// </summary>
        private ScaleTransform3D beforeScale = new ScaleTransform3D();
        /// <summary>
        /// Keep-last flag for scale animations, written by Ani_ScaleStart_C and read by
        /// Ani_ScaleStop_C.
        /// </summary>
        private bool iscaleTransform3D = false;
        /// <summary>
        /// 키 값으로 검색하여 객체를 반환.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ModelVisual3D GetModelVisual3D(string key)
        {
            // Returns the model of the first entry whose key matches after
            // ExtensionString.ToTrimLower on both sides, or null; the animation starts return
            // early on null.
            ModelVisual3D des = null;

            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DrawItems[i].Key) == ExtensionString.ToTrimLower(key))
                {
                    des = DrawItems[i].Model;
                    break;
                }
            }

            return des;
        }
        #endregion
        #region "그리기 기능들"
        /// <summary>
        /// 해당하는 키에 Point3D데이터를 대체합니다.
        /// </summary>
        /// <param name="Key">키.</param>
        /// <param name="Point">대체할 데이터.</param>
        public void DrawPointInsert(string Key, Point3DCollection Point)
        {
            // For every entry with a matching key the points are replaced and the visual is taken
            // out and added back at the end of the viewport and of DrawItems, keeping its group.
            // The entry must hold a PointsVisual3D.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DrawItems[i].Key) == ExtensionString.ToTrimLower(Key))
                {
                    ModelVisual3D mod = DrawItems[i].Model;
                    string d_Grp = DrawItems[i].Group;

                    Main.Children.Remove(DrawItems[i].Model);
                    DrawItems.RemoveAt(i);

                    PointsVisual3D spVisual = (PointsVisual3D)mod;
                    spVisual.Points = Point;
                    Main.Children.Add(spVisual);
                    DrawItems.Add(new DrawItem(Key, d_Grp, spVisual));
                }
            }
        }
        /// <summary>
        /// 키에 해당하는 컬렉션을 대체합니다.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Point"></param>
        public void DrawPointInsert(string Key, Point3D[] Point)
        {
            // Array form of the same replacement, with the same PointsVisual3D requirement.
            for (int i = 0; i < DrawItems.Count; i++)
            {
                if (ExtensionString.ToTrimLower(DrawItems[i].Key) == ExtensionString.ToTrimLower(Key))
                {
                    ModelVisual3D mod = DrawItems[i].Model;
                    string d_Grp = DrawItems[i].Group; 

                    Main.Children.Remove(DrawItems[i].Model);
                    DrawItems.RemoveAt(i);

                    PointsVisual3D spVisual = (PointsVisual3D)mod;
                    spVisual.Points = Point;
                    Main.Children.Add(spVisual);
                    DrawItems.Add(new DrawItem(Key, d_Grp, spVisual));
                }
            }
        }
        #endregion
        #region "이미지 관련 함수"
        /// <summary>
        /// 이미지 저장 Function.
        /// </summary>
        /// <param name="Path">이미지 경로.</param>
        /// <param name="Type">이미지 형식.</param>
        public void ToImageSave(string Path, ImageSaveType Type)
        {
            ixsaFen.Picture.ToImageSave(this, Path, Type);
        }
        /// <summary>
        /// 화면을 XML형태로 Copy합니다.
        /// </summary>
        public void CopyXaml()
        {
            // Copies the viewport as XAML through its CopyXaml method, then confirms with a
            // Windows Forms message box.
            Main.CopyXaml();
            System.Windows.Forms.MessageBox.Show("클립보드에 복사 되었습니다.", "알림", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 화면을 XML 형태로 Export합니다 .
        /// </summary>
        /// <param name="fileName">파일 이름.</param>
        public void ExportXaml(string fileName)
        {
            // Passes the file name to the viewport's Export and then reports the path in a Windows
            // Forms message box.
            Main.Export(fileName);
            System.Windows.Forms.MessageBox.Show(fileName + "에 저장 되었습니다.", "알림", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        #endregion
        #region "축 표시"

        /// <summary>
        /// XYZ 축을 보여줄 수 있게 합니다. (SetUpScene함수 다음 실행해야됨)
        /// </summary>
        public void CheckAxis()
        {
            // A size of 0 returns at once, leaving any existing axis visual as it is. Otherwise
            // the axis visual is looked up in Main.Children by reference; with ShowAxis on it is
            // created or resized, else removed.
            if (_ShowAxisSize == 0) return;

            ModelVisual3D mod = null;

            for (int i = 0; i < Main.Children.Count; i++)
            {
                if (Main.Children[i] == AxisLines)
                {
                    mod = (ModelVisual3D)Main.Children[i];
                    break;
                }
            }

            if (ShowAxis == true)
            {
                LinesVisual3D X_LineVisual = null;
                LinesVisual3D Y_LineVisual = null;
                LinesVisual3D Z_LineVisual = null;
                TextVisual3D lblx = null;
                TextVisual3D lbly = null;
                TextVisual3D lblz = null;


                // A new axis visual gets black X, Y and Z lines of thickness 2 from the origin to
                // ShowAxisSize. They are drawn with addDirect false, so DrawItems does not hold
                // them and DrawClear leaves them alone.
                if (mod == null)
                {
                    AxisLines = new ModelVisual3D();
                    Main.Children.Add(AxisLines);
                    X_LineVisual = DrawLins(false, "x", "Axis", new Point3D(0, 0, 0), new Point3D((double)_ShowAxisSize, 0, 0), Color.FromRgb(0, 0, 0), 2);
                    AxisLines.Children.Add(X_LineVisual);
                    Y_LineVisual = DrawLins(false, "y", "Axis", new Point3D(0, 0, 0), new Point3D(0, (double)_ShowAxisSize, 0), Color.FromRgb(0, 0, 0), 2);
                    AxisLines.Children.Add(Y_LineVisual);
                    Z_LineVisual = DrawLins(false, "z", "Axis", new Point3D(0, 0, 0), new Point3D(0, 0, (double)_ShowAxisSize), Color.FromRgb(0, 0, 0), 2);
                    AxisLines.Children.Add(Z_LineVisual);
                }
                else
                {
                    // Reuse relies on the child order this method creates: three lines at indexes
                    // 0 to 2, then three labels at 3 to 5. The labels are removed and each line's
                    // end point moved to the new size.
                    X_LineVisual = (LinesVisual3D)AxisLines.Children[0];
                    Y_LineVisual = (LinesVisual3D)AxisLines.Children[1];
                    Z_LineVisual = (LinesVisual3D)AxisLines.Children[2];
                    lblx = (TextVisual3D)AxisLines.Children[3];
                    lbly = (TextVisual3D)AxisLines.Children[4];
                    lblz = (TextVisual3D)AxisLines.Children[5];
                    AxisLines.Children.Remove(lblx);
                    AxisLines.Children.Remove(lbly);
                    AxisLines.Children.Remove(lblz);
                    X_LineVisual.Points[1] = new Point3D((double)_ShowAxisSize, 0, 0);
                    Y_LineVisual.Points[1] = new Point3D(0, (double)_ShowAxisSize, 0);
                    Z_LineVisual.Points[1] = new Point3D(0, 0, (double)_ShowAxisSize);
                }
                // Labels are rebuilt on every pass at each line's end, in red with height 10, and
                // appended after the lines so the order above holds on the next call.
                lblx = DrawString(false, "lblx", "Axis", new Point3D((double)_ShowAxisSize, 0, 0), "X축", 10, Color.FromRgb(255, 0, 0));
                AxisLines.Children.Add(lblx);
                lbly = DrawString(false, "lbly", "Axis", new Point3D(0, (double)_ShowAxisSize, 0), "Y축", 10, Color.FromRgb(255, 0, 0));
                AxisLines.Children.Add(lbly);
                lblz = DrawString(false, "lblz", "Axis", new Point3D(0, 0, (double)_ShowAxisSize), "Z축", 10, Color.FromRgb(255, 0, 0));
                AxisLines.Children.Add(lblz);
            }
            else
            {
                // Removing the visual and clearing the field makes the next call with ShowAxis on
                // build a fresh one.
                Main.Children.Remove(AxisLines);
                mod = null;
                AxisLines = null;
            }
        }
        private ModelVisual3D AxisLines = null;
        #endregion
        #region "Draw 테스트"
        /// <summary>
        /// Counter that names DrawTest entries "0", "1" and so on; it only grows.
        /// </summary>
        private int cnt = 0;
        public void DrawTest(ModelVisual3D md)
        {
            //ContainerUIElement3D
            ContainerUIElement3D cm = new ContainerUIElement3D();
            // Wraps the model's content in a ModelUIElement3D inside a ContainerUIElement3D, which
            // can receive mouse input, and adds the container to the viewport. DrawItems records
            // the original md, not the container, under the counter key in group "g".
            ModelUIElement3D mo = new ModelUIElement3D();
            mo.Model = md.Content;
            mo.MouseDown += ModelUI_MouseDown;
            cm.Children.Add(mo);
            Main.Children.Add(cm);
            DrawItems.Add(new DrawItem(cnt.ToString(), "g", md));
            cnt++;
        }

        private void ModelUI_MouseDown(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < DrawItems.Count; i++)
            {
                ModelUIElement3D d = (ModelUIElement3D)sender;

                if (DrawItems[i].Model.Content == d.Model)
                {

                }
            }
        }

        #endregion
        #region "Anaglyph Run"
        /// <summary>
        /// 입체 디스플레이를 보여줍니다.
        /// </summary>
        public void AnaglyphRun(AnaglyphList Type, float Stereobase = 1.5f)
        {
            // Each AnaglyphList value picks one AnaglyphMethod for the effect; None leaves it
            // unset and instead removes any effect from the viewport. Stereobase becomes the
            // effect's Offset, 1.5 by default.
            AnaglyphEffect anaglyphEftNone = new AnaglyphEffect();
            switch (Type)
            {
                case AnaglyphList.All:
                    anaglyphEftNone.Method = AnaglyphMethod.True;
                    break;
                case AnaglyphList.LeftAndRight:
                    anaglyphEftNone.Method = AnaglyphMethod.Gray;
                    break;
                case AnaglyphList.RedAndCyan:
                    anaglyphEftNone.Method = AnaglyphMethod.Color;
                    break;
                case AnaglyphList.TrueColorAnaglyph:
                    anaglyphEftNone.Method = AnaglyphMethod.HalfColor;
                    break;
                case AnaglyphList.AmberAndBlue:
                    anaglyphEftNone.Method = AnaglyphMethod.Optimized;
                    break;
                case AnaglyphList.OnlyLeft:
                    anaglyphEftNone.Method = AnaglyphMethod.Dubois;
                    break;
                case AnaglyphList.None:
                    break;
            }
            anaglyphEftNone.Offset = Stereobase;

            if (Type != AnaglyphList.None)
                Main.Effect = anaglyphEftNone; // 효과 적용.
            else
                Main.Effect = null;
        }
        #endregion
        #region "FastDraw Propertys"
        public ModelVisual3D FastDraw(bool addDirect, string Key, string Group, Point3D[] pts, Color Colors, Size Size, FASTSHAPE DrawType, double Opacity)
        {
            // Each point becomes one scatter item, all with the same size, shape and color; the
            // shared chart is sized to pts.Length first so indexes 0 to n-1 are valid, then its
            // meshes become one Model3D at the given opacity. Coordinates are cast to float, so
            // large values lose precision: 16777217 becomes 16777216.
            scatterChart.SetDataNo(pts.Length);

            for (int v = 0; v < pts.Length; v++)
            {
                plotItem = new ScatterPlotItem();
                plotItem.w = (float)Size.Width;
                plotItem.h = (float)Size.Height;
                plotItem.x = (float)pts[v].X;
                plotItem.y = (float)pts[v].Y;
                plotItem.z = (float)pts[v].Z;

                plotItem.Shape = DrawType;
                plotItem.color = Colors;
                ((ScatterChart3D)scatterChart).SetVertex(v, plotItem);
            }

            ArrayList meshs = ((ScatterChart3D)scatterChart).GetMeshes();
            ModelVisual3D md3d = new ModelVisual3D();
            md3d.Content = (Model3D)model3d.UpdateModel(meshs, null, Opacity);

            if (addDirect)
            {
                // view is the same viewport as Main, so the model appears alongside every other
                // drawn primitive.
                view.Children.Add(md3d);
                DrawItems.Add(new DrawItem(Key, Group, md3d));
            }

            return md3d;
        }
        public ModelVisual3D FastDraw(bool addDirect, string Key, string Group, Point3D pts, Color Colors, FASTSHAPE DrawType, Size Size, double Opacity)
        {
            // Single-point form; its argument order puts DrawType before Size, the reverse of the
            // array overload.
            scatterChart.SetDataNo(1);

            plotItem = new ScatterPlotItem();
            plotItem.w = (float)Size.Width;
            plotItem.h = (float)Size.Height;
            plotItem.x = (float)pts.X;
            plotItem.y = (float)pts.Y;
            plotItem.z = (float)pts.Z;

            plotItem.Shape = DrawType;
            plotItem.color = Colors;
            ((ScatterChart3D)scatterChart).SetVertex(0, plotItem);

            ArrayList meshs = ((ScatterChart3D)scatterChart).GetMeshes();
            ModelVisual3D md3d = new ModelVisual3D();
            md3d.Content = (Model3D)model3d.UpdateModel(meshs, null, Opacity);

            if (addDirect)
            {
                view.Children.Add(md3d);
                DrawItems.Add(new DrawItem(Key, Group, md3d));
            }

            return md3d;
        }
        public ModelVisual3D SampleFastDrawing(bool addDirect, string Key, string Group, Point3D pts, System.Windows.Media.Brush Colors, Size Size, int Counter, double Opacity)
        {
            // Builds Counter bars with a private chart, so the shared scatterChart is untouched; a
            // new Random per call gives each coordinate as r.Next(200), an integer from 0 to 199,
            // and each color channel as r.Next(256).
            ScatterChart3D chart = new ScatterChart3D();
            chart.SetDataNo(Counter); // 개수 지정.

            // Parameter 설정
            Random r = new Random();
            int rSIZE = 200;

            for (int v = 0; v < Counter; v++)
            {
                ScatterPlotItem plotItem = new ScatterPlotItem();
                plotItem.w = (float)Size.Width;
                plotItem.h = (float)Size.Height;
                plotItem.x = (float)r.Next(rSIZE); //x위치 설정
                plotItem.y = (float)r.Next(rSIZE); //y위치 설정
                plotItem.z = (float)r.Next(rSIZE); //z위치 설정

                plotItem.Shape = FASTSHAPE.BAR;

                //color값 설정
                byte rR = (byte)r.Next(256);
                byte gG = (byte)r.Next(256);
                byte cC = (byte)r.Next(256);
                plotItem.color = Color.FromRgb(rR, gG, cC);

                //plot설정 append
                chart.SetVertex(v, plotItem);
            }

            var meshs = chart.GetMeshes(); // 매시 데이타 받아오기
            ModelVisual3D md3d = new ModelVisual3D();
            md3d.Content = (Model3D)model3d.UpdateModel(meshs, null, Opacity);

            if (addDirect)
            {
                view.Children.Add(md3d);
                DrawItems.Add(new DrawItem(Key, Group, md3d));
            }

            return md3d;
        }
        public ModelVisual3D FastPseudoDraw(bool addDirect, string Key, string Group, List<Fast3DInfo> ValueItems, System.Windows.Media.Brush Colors, Size Size, double Opacity)
        {
            // An empty list returns null before anything is built; otherwise one bar per list item
            // is made with random position and color, as in SampleFastDrawing, using its own
            // chart.
            if (ValueItems.Count == 0) return null;

            ScatterChart3D chart = new ScatterChart3D();
            chart.SetDataNo(ValueItems.Count); // 개수 지정.

            // Parameter 설정
            Random r = new Random();
            int rSIZE = 200;

            for (int v = 0; v < ValueItems.Count; v++)
            {
                ScatterPlotItem plotItem = new ScatterPlotItem();
                plotItem.w = (float)Size.Width;
                plotItem.h = (float)Size.Height;
                plotItem.x = (float)r.Next(rSIZE); //x위치 설정
                plotItem.y = (float)r.Next(rSIZE); //y위치 설정
                plotItem.z = (float)r.Next(rSIZE); //z위치 설정

                plotItem.Shape = FASTSHAPE.BAR;

                //color값 설정
                byte rR = (byte)r.Next(256);
                byte gG = (byte)r.Next(256);
                byte cC = (byte)r.Next(256);
                plotItem.color = Color.FromRgb(rR, gG, cC);

                //plot설정 append
                chart.SetVertex(v, plotItem);
            }

            var meshs = chart.GetMeshes(); // 매시 데이타 받아오기
            ModelVisual3D md3d = new ModelVisual3D();
            md3d.Content = (Model3D)model3d.UpdateModel(meshs, null, Opacity);

            if (addDirect)
            {
                view.Children.Add(md3d);
                DrawItems.Add(new DrawItem(Key, Group, md3d));
            }

            return md3d;
        }
        #endregion
    }
}
