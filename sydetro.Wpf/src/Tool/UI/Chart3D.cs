using System;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// 3D 차트의 점 하나 (중심 x, y, z / 폭 w / 높이 h / 모양 / 색)
    /// </summary>
    public class ScatterPlotItem
    {
        public float x;
        public float y;
        public float z;
        /// <summary>
        /// w and h are full sizes that GetMeshes halves. The default of 1 gives a 1 by 1 shape.
        /// </summary>
        public float w = 1;
        public float h = 1;
        public FASTSHAPE Shape = FASTSHAPE.BAR;
        public Color color = Colors.Red;
    }

    /// <summary>
    /// 점 하나의 메시와 색
    /// </summary>
    public class Mesh3D
    {
        public MeshGeometry3D Geometry = new MeshGeometry3D();
        public Color Color;
    }

    /// <summary>
    /// 3D 차트 데이터 (점 목록). GetMeshes 로 그릴 메시를 만든다.
    /// </summary>
    public abstract class Chart3D
    {
        /// <summary>
        /// The array starts empty, so GetMeshes returns an empty list until SetDataNo and SetVertex
        /// are called.
        /// </summary>
        protected ScatterPlotItem[] m_vertices = new ScatterPlotItem[0];

        /// <summary>
        /// 점 개수 지정 (이전 점은 지워진다)
        /// </summary>
        public void SetDataNo(int nSize)
        {
            // All slots start null and earlier points are dropped. A negative nSize throws
            // OverflowException.
            m_vertices = new ScatterPlotItem[nSize];
        }

        public int GetDataNo()
        {
            return m_vertices.Length;
        }

        public abstract ArrayList GetMeshes();
    }

    /// <summary>
    /// 점마다 FASTSHAPE 모양(막대, 타원, 원통, 원뿔, 피라미드)을 그리는 3D 산점도
    /// </summary>
    public class ScatterChart3D : Chart3D
    {
        const int Segments = 16;

        public void SetVertex(int n, ScatterPlotItem value)
        {
            // The reference is stored, so later edits to value show in the next GetMeshes. An n
            // outside 0 to GetDataNo() - 1 throws IndexOutOfRangeException.
            m_vertices[n] = value;
        }

        public ScatterPlotItem GetVertex(int n)
        {
            return m_vertices[n];
        }

        /// <summary>
        /// 지정되지 않은 점(null)은 건너뛴다.
        /// </summary>
        public override ArrayList GetMeshes()
        {
            ArrayList meshs = new ArrayList();
            foreach (ScatterPlotItem item in m_vertices)
            {
                if (item == null) continue;
                // A Shape not handled by the switch still adds a mesh, with empty geometry.
                Mesh3D mesh = new Mesh3D() { Color = item.color };
                Point3D c = new Point3D(item.x, item.y, item.z);
                double rw = item.w / 2.0, rh = item.h / 2.0;
                switch (item.Shape)
                {
                    case FASTSHAPE.BAR:
                        // Four sides starting at 45 degrees with radius rw√2 put the corners at
                        // (±rw, ±rw), a w by w square. For example, w = 2 gives radius 1.414 and a
                        // corner at (1, 1).
                        Prism(mesh.Geometry, c, rw, rh, 4, Math.PI / 4, rw * Math.Sqrt(2));
                        break;
                    case FASTSHAPE.CYLINDER:
                        Prism(mesh.Geometry, c, rw, rh, Segments, 0, rw);
                        break;
                    case FASTSHAPE.CONE:
                        Prism(mesh.Geometry, c, rw, rh, Segments, 0, 0);
                        break;
                    case FASTSHAPE.PYRAMID:
                        // A top radius of 0 over a square base of radius rw√2 gives a square
                        // pyramid.
                        Prism(mesh.Geometry, c, rw, rh, 4, Math.PI / 4, 0, rw * Math.Sqrt(2));
                        break;
                    case FASTSHAPE.ELLIPSE:
                        Ellipsoid(mesh.Geometry, c, rw, rh);
                        break;
                }
                meshs.Add(mesh);
            }
            return meshs;
        }

        /// <summary>
        /// z 축 방향 기둥: 아래 반지름 rBottom, 위 반지름 rTop (0 이면 뿔), 높이 2*rh, 중심 c
        /// </summary>
        static void Prism(MeshGeometry3D m, Point3D c, double rw, double rh, int n, double start, double rTop, double rBottom = double.NaN)
        {
            // NaN means "not given". Four sides then get the square radius rw√2, and any other
            // side count gets the plain radius rw.
            if (double.IsNaN(rBottom)) rBottom = n == 4 ? rw * Math.Sqrt(2) : rw;
            // Vertices are appended after any already present, and every index is offset by b0.
            int b0 = m.Positions.Count;
            m.Positions.Add(new Point3D(c.X, c.Y, c.Z - rh));
            m.Positions.Add(new Point3D(c.X, c.Y, c.Z + rh));
            // Ring vertices alternate, bottom at b0+2+2i and top at b0+3+2i, so a prism adds 2 +
            // 2n positions.
            for (int i = 0; i < n; i++)
            {
                double a = start + 2 * Math.PI * i / n;
                m.Positions.Add(new Point3D(c.X + rBottom * Math.Cos(a), c.Y + rBottom * Math.Sin(a), c.Z - rh));
                m.Positions.Add(new Point3D(c.X + rTop * Math.Cos(a), c.Y + rTop * Math.Sin(a), c.Z + rh));
            }
            for (int i = 0; i < n; i++)
            {
                int lb = b0 + 2 + 2 * i, lt = lb + 1;
                // The modulo joins the last side back to the first.
                int nb = b0 + 2 + 2 * ((i + 1) % n), nt = nb + 1;
                Tri(m, b0, nb, lb);
                Tri(m, b0 + 1, lt, nt);
                Tri(m, lb, nb, nt);
                Tri(m, lb, nt, lt);
            }
        }

        static void Ellipsoid(MeshGeometry3D m, Point3D c, double rw, double rh)
        {
            // rows = 8 gives 9 rings of 16 vertices, 144 in all. The first and last rings collapse
            // onto the points at z - rh and z + rh.
            int b0 = m.Positions.Count, rows = Segments / 2;
            for (int j = 0; j <= rows; j++)
            {
                double t = Math.PI * j / rows;
                for (int i = 0; i < Segments; i++)
                {
                    double a = 2 * Math.PI * i / Segments;
                    m.Positions.Add(new Point3D(c.X + rw * Math.Sin(t) * Math.Cos(a), c.Y + rw * Math.Sin(t) * Math.Sin(a), c.Z - rh * Math.Cos(t)));
                }
            }
            for (int j = 0; j < rows; j++)
            {
                for (int i = 0; i < Segments; i++)
                {
                    int p = b0 + j * Segments + i, q = b0 + j * Segments + (i + 1) % Segments;
                    Tri(m, p, q, q + Segments);
                    Tri(m, p, q + Segments, p + Segments);
                }
            }
        }

        static void Tri(MeshGeometry3D m, int a, int b, int c)
        {
            m.TriangleIndices.Add(a);
            m.TriangleIndices.Add(b);
            m.TriangleIndices.Add(c);
        }
    }

    /// <summary>
    /// Chart3D 의 메시들을 하나의 Model3D 로 만든다.
    /// </summary>
    public class FastModel3D
    {
        /// <summary>
        /// 메시마다 자기 색의 재질을 입혀 하나의 Model3DGroup 으로 만든다. mainViewport 가 있으면 그 안에도 넣는다.
        /// </summary>
        public Model3D UpdateModel(ArrayList meshs, Viewport3D mainViewport, double opacity = 1)
        {
            Model3DGroup group = new Model3DGroup();
            // Each entry is cast to Mesh3D, and any other type throws InvalidCastException.
            foreach (Mesh3D mesh in meshs)
            {
                SolidColorBrush brush = new SolidColorBrush(mesh.Color) { Opacity = opacity };
                DiffuseMaterial material = new DiffuseMaterial(brush);
                // Using the same material on the back face shows triangles from both sides, so
                // winding order hides no face.
                group.Children.Add(new GeometryModel3D(mesh.Geometry, material) { BackMaterial = material });
            }
            // Each call adds another visual, and earlier ones stay in the viewport.
            if (mainViewport != null) mainViewport.Children.Add(new ModelVisual3D() { Content = group });
            return group;
        }
    }
}
