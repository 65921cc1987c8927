// Stand-in for HelixToolkit.Wpf model visuals (box, sphere, truncated cone, rectangle, lines,
// points, text, billboard, grid lines): each builds a WPF MeshGeometry3D from its properties.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    /// <summary>A model visual whose mesh is rebuilt when a property changes.</summary>
    public abstract class MeshElement3D : ModelVisual3D
    {
        /// <summary>
        /// Material starts null, so a visual shows nothing until Fill or Material is set. The
        /// library's mesh elements default to a blue material.
        /// </summary>
        Material material, backMaterial;
        Brush fill;

        public Brush Fill { get => fill; set { fill = value; Material = value == null ? null : new DiffuseMaterial(value); } }
        public Material Material { get => material; set { material = value; Update(); } }
        public Material BackMaterial { get => backMaterial; set { backMaterial = value; Update(); } }

        protected void Update()
        {
            var mesh = new MeshGeometry3D();
            Build(mesh);
            Content = new GeometryModel3D(mesh, MeshMaterial ?? Material) { BackMaterial = BackMaterial };
        }

        protected abstract void Build(MeshGeometry3D mesh);
        /// <summary>A material the mesh itself makes (text), else null.</summary>
        protected Material MeshMaterial;

        protected static void Quad(MeshGeometry3D m, Point3D a, Point3D b, Point3D c, Point3D d)
        {
            int i = m.Positions.Count;
            m.Positions.Add(a); m.Positions.Add(b); m.Positions.Add(c); m.Positions.Add(d);
            m.TextureCoordinates.Add(new Point(0, 1)); m.TextureCoordinates.Add(new Point(1, 1));
            m.TextureCoordinates.Add(new Point(1, 0)); m.TextureCoordinates.Add(new Point(0, 0));
            foreach (var n in new[] { 0, 1, 2, 0, 2, 3 }) m.TriangleIndices.Add(i + n);
        }

        /// <summary>Two unit vectors perpendicular to n.</summary>
        protected static void Basis(Vector3D n, out Vector3D u, out Vector3D v)
        {
            n.Normalize();
            u = Vector3D.CrossProduct(n, Math.Abs(n.Z) < 0.9 ? new Vector3D(0, 0, 1) : new Vector3D(1, 0, 0));
            u.Normalize();
            v = Vector3D.CrossProduct(n, u);
        }
    }

    public class BoxVisual3D : MeshElement3D
    {
        Point3D center; double length = 1, width = 1, height = 1;
        public Point3D Center { get => center; set { center = value; Update(); } }
        public double Length { get => length; set { length = value; Update(); } }
        public double Width { get => width; set { width = value; Update(); } }
        public double Height { get => height; set { height = value; Update(); } }

        protected override void Build(MeshGeometry3D m)
        {
            double x = length / 2, y = width / 2, z = height / 2;
            Point3D P(double a, double b, double c) => new Point3D(center.X + a, center.Y + b, center.Z + c);
            Quad(m, P(-x, -y, z), P(x, -y, z), P(x, y, z), P(-x, y, z));
            Quad(m, P(-x, y, -z), P(x, y, -z), P(x, -y, -z), P(-x, -y, -z));
            Quad(m, P(-x, -y, -z), P(x, -y, -z), P(x, -y, z), P(-x, -y, z));
            Quad(m, P(x, y, -z), P(-x, y, -z), P(-x, y, z), P(x, y, z));
            Quad(m, P(x, -y, -z), P(x, y, -z), P(x, y, z), P(x, -y, z));
            Quad(m, P(-x, y, -z), P(-x, -y, -z), P(-x, -y, z), P(-x, y, z));
        }
    }

    public class SphereVisual3D : MeshElement3D
    {
        Point3D center; double radius = 1;
        public Point3D Center { get => center; set { center = value; Update(); } }
        public double Radius { get => radius; set { radius = value; Update(); } }

        protected override void Build(MeshGeometry3D m)
        {
            const int rings = 16, slices = 32;
            for (int r = 0; r <= rings; r++)
                for (int s = 0; s <= slices; s++)
                {
                    double t = Math.PI * r / rings, p = 2 * Math.PI * s / slices;
                    m.Positions.Add(new Point3D(center.X + radius * Math.Sin(t) * Math.Cos(p), center.Y + radius * Math.Sin(t) * Math.Sin(p), center.Z + radius * Math.Cos(t)));
                    m.TextureCoordinates.Add(new Point((double)s / slices, (double)r / rings));
                }
            for (int r = 0; r < rings; r++)
                for (int s = 0; s < slices; s++)
                {
                    int a = r * (slices + 1) + s, b = a + slices + 1;
                    foreach (var i in new[] { a, b, a + 1, a + 1, b, b + 1 }) m.TriangleIndices.Add(i);
                }
        }
    }

    public class TruncatedConeVisual3D : MeshElement3D
    {
        Point3D origin; Vector3D normal = new Vector3D(0, 0, 1); double baseRadius = 1, topRadius, height = 2; bool baseCap = true, topCap = true;
        public Point3D Origin { get => origin; set { origin = value; Update(); } }
        public Vector3D Normal { get => normal; set { normal = value; Update(); } }
        public double BaseRadius { get => baseRadius; set { baseRadius = value; Update(); } }
        public double TopRadius { get => topRadius; set { topRadius = value; Update(); } }
        public double Height { get => height; set { height = value; Update(); } }
        public bool BaseCap { get => baseCap; set { baseCap = value; Update(); } }
        public bool TopCap { get => topCap; set { topCap = value; Update(); } }

        protected override void Build(MeshGeometry3D m)
        {
            const int n = 32;
            Basis(normal, out var u, out var v);
            var axis = normal; axis.Normalize();
            var top = origin + axis * height;
            Point3D Ring(Point3D c, double r, int i) => c + r * (Math.Cos(2 * Math.PI * i / n) * u + Math.Sin(2 * Math.PI * i / n) * v);
            for (int i = 0; i < n; i++)
            {
                Quad(m, Ring(origin, baseRadius, i), Ring(origin, baseRadius, i + 1), Ring(top, topRadius, i + 1), Ring(top, topRadius, i));
                if (baseCap) Quad(m, origin, origin, Ring(origin, baseRadius, i + 1), Ring(origin, baseRadius, i));
                if (topCap) Quad(m, top, top, Ring(top, topRadius, i), Ring(top, topRadius, i + 1));
            }
        }
    }

    public class RectangleVisual3D : MeshElement3D
    {
        Point3D origin; Vector3D normal = new Vector3D(0, 0, 1), lengthDirection = new Vector3D(1, 0, 0); double length = 10, width = 10;
        public Point3D Origin { get => origin; set { origin = value; Update(); } }
        public Vector3D Normal { get => normal; set { normal = value; Update(); } }
        public Vector3D LengthDirection { get => lengthDirection; set { lengthDirection = value; Update(); } }
        public double Length { get => length; set { length = value; Update(); } }
        public double Width { get => width; set { width = value; Update(); } }

        protected override void Build(MeshGeometry3D m)
        {
            var l = lengthDirection; l.Normalize();
            var w = Vector3D.CrossProduct(normal, l); w.Normalize();
            l *= length / 2; w *= width / 2;
            Quad(m, origin - l - w, origin + l - w, origin + l + w, origin - l + w);
        }
    }

    public class GridLinesVisual3D : MeshElement3D
    {
        Point3D center; Vector3D normal = new Vector3D(0, 0, 1); double length = 200, width = 200, thickness = 0.1, minorDistance = 2.5;
        public Point3D Center { get => center; set { center = value; Update(); } }
        public Vector3D Normal { get => normal; set { normal = value; Update(); } }
        public double Length { get => length; set { length = value; Update(); } }
        public double Width { get => width; set { width = value; Update(); } }
        public double Thickness { get => thickness; set { thickness = value; Update(); } }
        public double MinorDistance { get => minorDistance; set { minorDistance = value; Update(); } }
        /// <summary>
        /// MajorDistance is only stored, so every line has the same Thickness, with none of the
        /// distinct major lines the library draws.
        /// </summary>
        public double MajorDistance { get; set; } = 10;

        protected override void Build(MeshGeometry3D m)
        {
            if (minorDistance <= 0) return;
            Basis(normal, out var u, out var v);
            double t = thickness / 2;
            for (double x = -length / 2; x <= length / 2 + 1e-9; x += minorDistance)
                Quad(m, center + u * (x - t) - v * width / 2, center + u * (x + t) - v * width / 2, center + u * (x + t) + v * width / 2, center + u * (x - t) + v * width / 2);
            for (double y = -width / 2; y <= width / 2 + 1e-9; y += minorDistance)
                Quad(m, center + v * (y - t) - u * length / 2, center - u * length / 2 + v * (y + t), center + u * length / 2 + v * (y + t), center + u * length / 2 + v * (y - t));
        }
    }

    /// <summary>Line segments (pairs of points) drawn as thin boxes of Thickness.</summary>
    public class LinesVisual3D : MeshElement3D
    {
        IList<Point3D> points = new List<Point3D>(); Color color = Colors.Black; double thickness = 1;
        public IList<Point3D> Points { get => points; set { points = value; Update(); } }
        public Color Color { get => color; set { color = value; Fill = new SolidColorBrush(value); } }
        public double Thickness { get => thickness; set { thickness = value; Update(); } }
        public LinesVisual3D() { Fill = new SolidColorBrush(color); }

        protected override void Build(MeshGeometry3D m)
        {
            // Thickness is in world units here, giving a box a tenth of Thickness across, whereas
            // the library keeps lines a fixed number of screen pixels wide.
            double t = thickness * 0.05;
            for (int i = 0; i + 1 < points.Count; i += 2)
            {
                var a = points[i]; var b = points[i + 1];
                Basis(b - a, out var u, out var v);
                u *= t; v *= t;
                Quad(m, a - u - v, b - u - v, b + u - v, a + u - v);
                Quad(m, a + u + v, b + u + v, b - u + v, a - u + v);
                Quad(m, a - u + v, b - u + v, b - u - v, a - u - v);
                Quad(m, a + u - v, b + u - v, b + u + v, a + u + v);
            }
        }
    }

    /// <summary>Points drawn as small cubes of Size.</summary>
    public class PointsVisual3D : MeshElement3D
    {
        IList<Point3D> points = new List<Point3D>(); Color color = Colors.Black; double size = 1;
        public IList<Point3D> Points { get => points; set { points = value; Update(); } }
        public Color Color { get => color; set { color = value; Fill = new SolidColorBrush(value); } }
        public double Size { get => size; set { size = value; Update(); } }
        public PointsVisual3D() { Fill = new SolidColorBrush(color); }

        protected override void Build(MeshGeometry3D m)
        {
            // Size is in world units here, giving a cube a tenth of Size across, while the library
            // draws points as screen-space squares of Size pixels.
            double s = size * 0.05;
            foreach (var p in points)
            {
                Quad(m, p + new Vector3D(-s, -s, s), p + new Vector3D(s, -s, s), p + new Vector3D(s, s, s), p + new Vector3D(-s, s, s));
                Quad(m, p + new Vector3D(-s, s, -s), p + new Vector3D(s, s, -s), p + new Vector3D(s, -s, -s), p + new Vector3D(-s, -s, -s));
                Quad(m, p + new Vector3D(-s, -s, -s), p + new Vector3D(s, -s, -s), p + new Vector3D(s, -s, s), p + new Vector3D(-s, -s, s));
                Quad(m, p + new Vector3D(s, s, -s), p + new Vector3D(-s, s, -s), p + new Vector3D(-s, s, s), p + new Vector3D(s, s, s));
            }
        }
    }

    /// <summary>Text on a rectangle facing UpDirection x TextDirection, painted by a VisualBrush.</summary>
    public class TextVisual3D : MeshElement3D
    {
        string text = ""; double height = 10; Brush foreground = Brushes.Black;
        Vector3D textDirection = new Vector3D(1, 0, 0), upDirection = new Vector3D(0, 0, 1);
        public string Text { get => text; set { text = value ?? ""; Update(); } }
        public double Height { get => height; set { height = value; Update(); } }
        public Vector3D TextDirection { get => textDirection; set { textDirection = value; Update(); } }
        public Vector3D UpDirection { get => upDirection; set { upDirection = value; Update(); } }
        public new Brush Fill { get => foreground; set { foreground = value; Update(); } }

        protected override void Build(MeshGeometry3D m)
        {
            var block = new System.Windows.Controls.TextBlock { Text = text, Foreground = foreground, FontSize = 12 };
            block.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            double w = height * (block.DesiredSize.Height > 0 ? block.DesiredSize.Width / block.DesiredSize.Height : 1);
            var d = textDirection; d.Normalize(); var up = upDirection; up.Normalize();
            d *= w / 2; up *= height / 2;
            // The text is always centred at the origin, because this stub has no Position property
            // as the library's TextVisual3D does.
            var position = new Point3D();
            Quad(m, position - d - up, position + d - up, position + d + up, position - d + up);
            MeshMaterial = new DiffuseMaterial(new VisualBrush(block));
        }
    }

    /// <summary>A picture at Position, on a rectangle of Width x Height facing the viewer along -Y.</summary>
    public class BillboardVisual3D : MeshElement3D
    {
        Point3D position; double width = 1, height = 1;
        public Point3D Position { get => position; set { position = value; Update(); } }
        public double Width { get => width; set { width = value; Update(); } }
        public double Height { get => height; set { height = value; Update(); } }
        /// <summary>
        /// DepthOffset and IsRendering are only stored, and the rectangle never turns toward the
        /// camera as the library's billboard does.
        /// </summary>
        public double DepthOffset { get; set; }
        public bool IsRendering { get; set; }

        protected override void Build(MeshGeometry3D m)
        {
            var u = new Vector3D(width / 2, 0, 0); var v = new Vector3D(0, 0, height / 2);
            Quad(m, position - u - v, position + u - v, position + u + v, position - u + v);
        }
    }
}
