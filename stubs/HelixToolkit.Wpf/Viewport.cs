// Stand-in for HelixToolkit.Wpf HelixViewport3D and AnaglyphEffect: a WPF Viewport3D with a
// camera, a head light, zoom/look-at and export; the anaglyph effect keeps its method and offset only.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    public enum AnaglyphMethod { True, Gray, Color, HalfColor, Optimized, Dubois }

    public class AnaglyphEffect : ShaderEffect
    {
        public AnaglyphMethod Method { get; set; }
        public double Offset { get; set; }
    }

    [ContentProperty("Children")]
    public class HelixViewport3D : ContentControl
    {
        readonly Viewport3D viewport = new Viewport3D();
        readonly ModelVisual3D lights = new ModelVisual3D();
        readonly DirectionalLight headLight = new DirectionalLight(Colors.White, new Vector3D(0, 0, -1));

        public HelixViewport3D()
        {
            Content = viewport;
            Camera = new PerspectiveCamera(new Point3D(0, -10, 10), new Vector3D(0, 10, -10), new Vector3D(0, 0, 1), 45);
            lights.Content = new Model3DGroup();
            viewport.Children.Add(lights);
            Loaded += (s, e) => { if (ZoomExtentsWhenLoaded) ZoomExtents(0); };
        }

        public Visual3DCollection Children => viewport.Children;
        public ProjectionCamera Camera { get => (ProjectionCamera)viewport.Camera; set => viewport.Camera = value; }
        public Model3DGroup Lights => (Model3DGroup)lights.Content;

        bool headLightEnabled;
        public bool IsHeadLightEnabled
        {
            get => headLightEnabled;
            set { headLightEnabled = value; Lights.Children.Remove(headLight); if (value) Lights.Children.Add(headLight); }
        }

        /// <summary>
        /// These flags are only stored, so no view cube, frame rate, camera info or coordinate
        /// system is drawn, unlike the library's viewport.
        /// </summary>
        public bool ShowFieldOfView { get; set; }
        public bool ShowTriangleCountInfo { get; set; }
        public bool ShowViewCube { get; set; }
        public bool ShowCameraInfo { get; set; }
        public bool ShowCoordinateSystem { get; set; }
        public bool ShowFrameRate { get; set; }
        public bool ZoomExtentsWhenLoaded { get; set; }
        public bool IsZoomEnabled { get; set; } = true;
        public bool IsRotationEnabled { get; set; } = true;
        public bool IsPanEnabled { get; set; } = true;
        public double ZoomSensitivity { get; set; } = 1;

        /// <summary>Points the camera at target, keeping its direction, from the given distance.</summary>
        public void LookAt(Point3D target, double distance, double animationTime)
        {
            // animationTime is ignored here, so the camera jumps at once, where the library's
            // viewport animates the move over that many milliseconds.
            var d = Camera.LookDirection; d.Normalize();
            Camera.Position = target - d * distance;
            Camera.LookDirection = d * distance;
        }

        public void LookAt(Point3D target, double animationTime) => LookAt(target, Camera.LookDirection.Length, animationTime);

        public void ZoomExtents(double animationTime)
        {
            var bounds = Rect3D.Empty;
            foreach (var v in Children.OfType<ModelVisual3D>().Where(v => v != lights))
                if (v.Content != null) bounds.Union(v.Transform.TransformBounds(v.Content.Bounds));
            if (!bounds.IsEmpty) ZoomExtents(bounds, animationTime);
        }

        public void ZoomExtents(Rect3D bounds, double animationTime)
        {
            var center = new Point3D(bounds.X + bounds.SizeX / 2, bounds.Y + bounds.SizeY / 2, bounds.Z + bounds.SizeZ / 2);
            double radius = new Vector3D(bounds.SizeX, bounds.SizeY, bounds.SizeZ).Length / 2;
            double fov = Camera is PerspectiveCamera p ? p.FieldOfView : 45;
            LookAt(center, radius / Math.Tan(fov * Math.PI / 360) + radius, animationTime);
        }

        /// <summary>Writes the view as a PNG picture.</summary>
        public void Export(string fileName)
        {
            var bmp = new RenderTargetBitmap(Math.Max(1, (int)ActualWidth), Math.Max(1, (int)ActualHeight), 96, 96, PixelFormats.Pbgra32);
            bmp.Render(viewport);
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bmp));
            using (var s = File.Create(fileName)) encoder.Save(s);
        }

        /// <summary>Puts the viewport as XAML on the clipboard.</summary>
        public void CopyXaml() => Clipboard.SetText(XamlWriter.Save(viewport));
    }
}
