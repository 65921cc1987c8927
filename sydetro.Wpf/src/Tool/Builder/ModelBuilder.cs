using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace sydetro.Wpf.Tool.Builder
{
    /// <summary>
    /// Base of the 3D model builders: one solid colour for every triangle, a border colour, and a
    /// text label helper.
    /// </summary>
    public class ModelBuilder
    {
        /// <summary>
        /// Colour of the triangles
        /// </summary>
        protected Color color;
        /// <summary>
        /// Colour of the border lines; the default Color means no border.
        /// </summary>
        protected Color borderColor;

        public ModelBuilder(Color _color, Color _borderColor = new Color())
        {
            this.color = _color;
            this.borderColor = _borderColor;
        }

        /// <summary>
        /// One triangle (p0, p1, p2 counter-clockwise seen from the front) in the builder's colour.
        /// </summary>
        public Model3D CreateTriangle(Point3D p0, Point3D p1, Point3D p2)
        {
            MeshGeometry3D mesh = new MeshGeometry3D();
            mesh.Positions.Add(p0);
            mesh.Positions.Add(p1);
            mesh.Positions.Add(p2);
            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(1);
            mesh.TriangleIndices.Add(2);
            Vector3D normal = VectorHelper.CalcNormal(p0, p1, p2);
            mesh.Normals.Add(normal);
            mesh.Normals.Add(normal);
            mesh.Normals.Add(normal);
            return new GeometryModel3D(mesh, new DiffuseMaterial(new SolidColorBrush(color)));
        }

        /// <summary>
        /// 3D text labels
        /// </summary>
        public static class TEXT
        {
            /// <summary>
            /// A flat text label centred on center, its base along over and its height along up.
            /// </summary>
            public static ModelVisual3D CreateTextLabel3D(string text, Brush textColor, bool isDoubleSided, double height, Point3D center, Vector3D over, Vector3D up)
            {
                TextBlock tb = new TextBlock(new System.Windows.Documents.Run(text));
                tb.Foreground = textColor;
                tb.FontFamily = new FontFamily("Arial");

                DiffuseMaterial material = new DiffuseMaterial();
                material.Brush = new VisualBrush(tb);

                // The label is as wide as the text at the given height.
                double width = text.Length * height;

                Point3D p0 = center - width / 2 * over - height / 2 * up;
                Point3D p1 = p0 + up * 1 * height;
                Point3D p2 = p0 + over * width;
                Point3D p3 = p0 + up * 1 * height + over * width;

                MeshGeometry3D mg = new MeshGeometry3D();
                mg.Positions = new Point3DCollection { p0, p1, p2, p3 };
                if (isDoubleSided)
                {
                    mg.Positions.Add(p0);
                    mg.Positions.Add(p1);
                    mg.Positions.Add(p2);
                    mg.Positions.Add(p3);
                }
                mg.TriangleIndices = new Int32Collection { 0, 3, 1, 0, 2, 3 };
                if (isDoubleSided)
                {
                    mg.TriangleIndices.Add(4); mg.TriangleIndices.Add(5); mg.TriangleIndices.Add(7);
                    mg.TriangleIndices.Add(4); mg.TriangleIndices.Add(7); mg.TriangleIndices.Add(6);
                }
                // Texture corners: bottom-left, top-left, bottom-right, top-right.
                mg.TextureCoordinates = new PointCollection { new System.Windows.Point(0, 1), new System.Windows.Point(0, 0), new System.Windows.Point(1, 1), new System.Windows.Point(1, 0) };
                if (isDoubleSided)
                {
                    mg.TextureCoordinates.Add(new System.Windows.Point(1, 1));
                    mg.TextureCoordinates.Add(new System.Windows.Point(1, 0));
                    mg.TextureCoordinates.Add(new System.Windows.Point(0, 1));
                    mg.TextureCoordinates.Add(new System.Windows.Point(0, 0));
                }

                ModelVisual3D mv3d = new ModelVisual3D();
                mv3d.Content = new GeometryModel3D(mg, material);
                return mv3d;
            }
        }
    }
}
