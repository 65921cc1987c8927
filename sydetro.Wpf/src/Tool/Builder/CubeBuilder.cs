/*
 * Builds the WPF 3D visuals for one box and returns them as an array of ModelVisual3D. The box is
 * a shaded mesh of twelve triangles made with the inherited CreateTriangle. Options can add a
 * HelixToolkit line set for the twelve edges, a flat front label textured with a TextBlock, and
 * debug text labels at the corners. One Create overload places the box from a reference point and
 * three sizes and records its bounds in the m_ fields. The other takes eight explicit corners.
 * Both size the array from the constructor options first, then fill it in order: edges, mesh,
 * label, debug labels.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.Builder
{
    /// <summary>
    /// Passes the fill and border colors to ModelBuilder; the optional-feature settings below are
    /// fixed at construction and shared by both Create overloads.
    /// </summary>
    public class CubeBuilder : ModelBuilder
    {

        /// <summary>
        /// Axis-aligned extent of the last box made by the reference-point overload; the
        /// eight-corner overload never writes these, so they keep their previous values (zero
        /// before any call).
        /// </summary>
        public double m_xMin;
        public double m_xMax;
        public double m_yMin;
        public double m_yMax;
        public double m_zMin;
        public double m_zMax;

        /// <summary>
        /// The default Color value means "no border": both overloads compare against new Color()
        /// once to size the array and again to decide whether to build the edge lines, so the two
        /// checks must stay identical.
        /// </summary>
        Color Bordercolor = new Color();
        //Border Color

        String ForeText = "";
        /// <summary>
        /// When set, each Create appends one text label per corner plus one or two reference-point
        /// labels, and AddCount must match that exact number.
        /// </summary>
        Boolean PointDebug = false;
        // PointDebug
        Boolean LabelisFore = false;
        /// <summary>
        /// A value of zero or less in either size makes the label quad span the whole front face
        /// instead of a centered rectangle.
        /// </summary>
        double TextWidth = -1;
        double TextHeight = -1;

        /// <summary>
        /// Optional parameters default to no label, no border, no debug labels and a face-filling
        /// label size.
        /// </summary>
        public CubeBuilder(System.Windows.Media.Color color,
            string _ForeText = "", bool _LabelisFore = false, double _TextWidth = -1.0, double _TextHeight=-1.0,
            Color _Bordercolor = new Color(), Boolean _PointDebug = false) : base(color, _Bordercolor)
        {
            //Initialize class
            this.Bordercolor = _Bordercolor;
            this.ForeText = _ForeText;
            this.PointDebug = _PointDebug;
            this.TextWidth = _TextWidth;
            this.TextHeight = _TextHeight;
            this.LabelisFore = _LabelisFore;

        }

        /// <summary>
        /// Builds the box from one reference point and the three edge lengths: PointisCenter true
        /// treats (x0,y0,z0) as the box center, false treats it as the corner with the smallest x,
        /// largest y and largest z.
        /// </summary>
        public ModelVisual3D[] Create(double x0, double y0, double z0, double Xwidth, double Ywidth, double Zwidth, bool PointisCenter)
        {
            //Pointecenter = Center Point

            //Generate ModelVisual3D
            ModelVisual3D[] models = null;
            //Generate Key
            int AddCount = 0;
            // Next free slot in models; every append uses Count++, so the slots fill in the order
            // the sections run.
            int Count = 0;
            //add one if Text isnt nulls
            if (ForeText != "") AddCount++;
            //add Points if PointDebug is true
            if (PointDebug) AddCount += 9;

            //Alloc Memory for ModelVisual3D
            if (Bordercolor != new Color()) //if border color is setted?
            {
                // Slots: one for the mesh, one for the edge lines, plus AddCount; e.g. border,
                // label and debug all on gives 2 + 1 + 9 = 12, with every slot used.
                models = new ModelVisual3D[2 + AddCount];
            }
            else
            {
                models = new ModelVisual3D[1 + AddCount];
            }

            //Set 3D Drawing Object
            Model3DGroup group = new Model3DGroup();

            //set points
            Point3D Center = new Point3D(x0, y0, z0);
            // Points_0 ends up as the box center in both modes; it is only used to place a debug
            // label.
            Point3D Points_0 = new Point3D(x0, y0, z0);
            // Text_0 is the center of the +z face, where a sized label is drawn.
            Point3D Text_0 = new Point3D(x0, y0, z0 + Zwidth / 2); //Point for Text [%Text is Drawing Front]
            // Points_1 to Points_4 go round the +z face as (-x,+y), (+x,+y), (+x,-y), (-x,-y);
            // Points_5 to Points_8 repeat that order on the -z face, and every index below relies
            // on this layout.
            Point3D Points_1 = new Point3D(x0 - Xwidth / 2, y0 + Ywidth / 2, z0 + Zwidth / 2);
            Point3D Points_2 = new Point3D(x0 + Xwidth / 2, y0 + Ywidth / 2, z0 + Zwidth / 2);
            Point3D Points_3 = new Point3D(x0 + Xwidth / 2, y0 - Ywidth / 2, z0 + Zwidth / 2);
            Point3D Points_4 = new Point3D(x0 - Xwidth / 2, y0 - Ywidth / 2, z0 + Zwidth / 2);
            Point3D Points_5 = new Point3D(x0 - Xwidth / 2, y0 + Ywidth / 2, z0 - Zwidth / 2);
            Point3D Points_6 = new Point3D(x0 + Xwidth / 2, y0 + Ywidth / 2, z0 - Zwidth / 2);
            Point3D Points_7 = new Point3D(x0 + Xwidth / 2, y0 - Ywidth / 2, z0 - Zwidth / 2);
            Point3D Points_8 = new Point3D(x0 - Xwidth / 2, y0 - Ywidth / 2, z0 - Zwidth / 2);

            //PointisLeftDown
            if (!PointisCenter)
            {
                // Corner mode, e.g. origin (0,0,0) and sizes 4, 2, 6: Points_1 = (0,0,0), Points_3
                // = (4,-2,0), Points_8 = (0,-2,-6), and the center Points_0 = (2,-1,-3).
                Points_0 = new Point3D(x0 + Xwidth / 2, y0 - Ywidth / 2, z0 - Zwidth / 2);
                Text_0 = new Point3D(x0 + Xwidth / 2, y0 - Ywidth / 2, z0);
                Points_1 = Center;
                Points_2 = new Point3D(x0 + Xwidth, y0, z0);
                Points_3 = new Point3D(x0 + Xwidth, y0 - Ywidth, z0);
                Points_4 = new Point3D(x0, y0 - Ywidth, z0);
                Points_5 = new Point3D(x0, y0, z0 - Zwidth);
                Points_6 = new Point3D(x0 + Xwidth, y0, z0 - Zwidth);
                Points_7 = new Point3D(x0 + Xwidth, y0 - Ywidth, z0 - Zwidth);
                Points_8 = new Point3D(x0, y0 - Ywidth, z0 - Zwidth);
            }

            //CreateModel
            group.Children.Add(CreateTriangle(Points_4, Points_3, Points_7));
            // Each face is two triangles sharing a diagonal; this pair and the next five pairs
            // cover the -y, +x, +y, -x, -z and +z faces in that order.
            group.Children.Add(CreateTriangle(Points_4, Points_7, Points_8));

            group.Children.Add(CreateTriangle(Points_3, Points_2, Points_6));
            group.Children.Add(CreateTriangle(Points_3, Points_6, Points_7));

            group.Children.Add(CreateTriangle(Points_2, Points_1, Points_5));
            group.Children.Add(CreateTriangle(Points_2, Points_5, Points_6));

            group.Children.Add(CreateTriangle(Points_1, Points_4, Points_8));
            group.Children.Add(CreateTriangle(Points_1, Points_8, Points_5));

            group.Children.Add(CreateTriangle(Points_8, Points_7, Points_6));
            group.Children.Add(CreateTriangle(Points_8, Points_6, Points_5));

            group.Children.Add(CreateTriangle(Points_3, Points_4, Points_1));
            group.Children.Add(CreateTriangle(Points_3, Points_1, Points_2));

            //BorderBuild
            if (Bordercolor != new Color())
            {
                // LinesVisual3D reads its Points as consecutive pairs, each pair one segment, so
                // these 24 points give the four +z edges, the four -z edges and the four edges
                // joining the faces.
                HelixToolkit.Wpf.LinesVisual3D lines = new HelixToolkit.Wpf.LinesVisual3D();
                lines.Thickness = 1;
                lines.Color = Bordercolor;
                lines.Points.Add(Points_1);
                lines.Points.Add(Points_2);

                lines.Points.Add(Points_2);
                lines.Points.Add(Points_3);

                lines.Points.Add(Points_3);
                lines.Points.Add(Points_4);

                lines.Points.Add(Points_4);
                lines.Points.Add(Points_1);

                lines.Points.Add(Points_5);
                lines.Points.Add(Points_6);

                lines.Points.Add(Points_6);
                lines.Points.Add(Points_7);

                lines.Points.Add(Points_7);
                lines.Points.Add(Points_8);

                lines.Points.Add(Points_8);
                lines.Points.Add(Points_5);

                lines.Points.Add(Points_1);
                lines.Points.Add(Points_5);

                lines.Points.Add(Points_4);
                lines.Points.Add(Points_8);

                lines.Points.Add(Points_3);
                lines.Points.Add(Points_7);

                lines.Points.Add(Points_2);
                lines.Points.Add(Points_6);

                // With a border, the lines take slot 0 and the mesh slot 1; without one, the mesh
                // is slot 0.
                models[Count++] = lines;
                models[Count] = new ModelVisual3D();
                models[Count++].Content = group;
            }
            else
            {
                models[Count] = new ModelVisual3D();
                models[Count++].Content = group;
            }

            //Set Point
            m_xMin = Points_8.X;
            // The bounds are read from the opposite corners Points_8 and Points_2; e.g. center
            // (0,0,0) with Xwidth 4 gives m_xMin -2 and m_xMax 2. Min and max are only in order
            // when all three widths are non-negative.
            m_xMax = Points_2.X;
            m_yMin = Points_8.Y;
            m_yMax = Points_2.Y;
            m_zMin = Points_8.Z;
            m_zMax = Points_2.Z;



            // Add the front label.
            if (ForeText != "")
            {
                // The label is a separate two-triangle quad in the plane of the front face; 3D
                // text is not drawn directly, so a TextBlock is painted onto it.
                MeshGeometry3D mg = new MeshGeometry3D();
                mg.Positions = new Point3DCollection();
                if (TextWidth <= 0 || TextHeight <= 0)
                {
                    // Default size: the four corners of the +z face, in the order bottom-left,
                    // top-left, bottom-right, top-right that the texture coordinates below expect.
                    mg.Positions.Add(Points_4);
                    mg.Positions.Add(Points_1);
                    mg.Positions.Add(Points_3);
                    mg.Positions.Add(Points_2);
                }
                else
                {
                    // Sized label, e.g. Text_0 = (0,0,5), TextWidth 2, TextHeight 1: corners
                    // (-1,-0.5,5), (-1,0.5,5), (1,-0.5,5), (1,0.5,5), in the same corner order as
                    // the default branch.
                    mg.Positions.Add(new Point3D(Text_0.X - TextWidth / 2, Text_0.Y - TextHeight / 2, Text_0.Z));
                    mg.Positions.Add(new Point3D(Text_0.X - TextWidth / 2, Text_0.Y + TextHeight / 2, Text_0.Z));
                    mg.Positions.Add(new Point3D(Text_0.X + TextWidth / 2, Text_0.Y - TextHeight / 2, Text_0.Z));
                    mg.Positions.Add(new Point3D(Text_0.X + TextWidth / 2, Text_0.Y + TextHeight / 2, Text_0.Z));
                }

                // Triangles 0-3-1 and 0-2-3 split the quad along the diagonal from bottom-left to
                // top-right.
                mg.TriangleIndices.Add(0);
                mg.TriangleIndices.Add(3);
                mg.TriangleIndices.Add(1);
                mg.TriangleIndices.Add(0);
                mg.TriangleIndices.Add(2);
                mg.TriangleIndices.Add(3);

                // Texture v runs downward, so the bottom corners get v = 1 and the top corners v =
                // 0, which shows the text upright when seen from +z.
                mg.TextureCoordinates.Add(new System.Windows.Point(0, 1));
                mg.TextureCoordinates.Add(new System.Windows.Point(0, 0));
                mg.TextureCoordinates.Add(new System.Windows.Point(1, 1));
                mg.TextureCoordinates.Add(new System.Windows.Point(1, 0));

                // Create a Visual that contains some text.
                TextBlock tb = new TextBlock();
                // The TextBlock is never placed in a visual tree; the VisualBrush renders it as
                // the texture of the label material.
                tb.Foreground = new SolidColorBrush(Colors.Black);
                tb.FontFamily = new System.Windows.Media.FontFamily("나눔고딕");
                tb.Text = ForeText;

                // Create some material from the visual and attach it to the geometry model.
                DiffuseMaterial material = new DiffuseMaterial();
                material.Brush = new VisualBrush(tb);

                // Create a model visual and add the text.
                ModelVisual3D LabelText = new ModelVisual3D();
                LabelText.Content = new GeometryModel3D(mg, material);
                // The label always follows the mesh, or the edges and mesh, in the array.
                models[Count++] = LabelText;
            }


            //if PointDebug
            if (PointDebug)
            {
                // The first debug label marks the box center: "C" at Points_0 in corner mode,
                // "Init" at Center in center mode, where the two points coincide.
                if (!PointisCenter)
                {
                    ModelVisual3D C = TEXT.CreateTextLabel3D("C", new SolidColorBrush(Colors.Black), true, 5, Points_0, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                    models[Count++] = C;
                }
                else
                {
                    ModelVisual3D C = TEXT.CreateTextLabel3D("Init", new SolidColorBrush(Colors.Black), true, 5, Center, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                    models[Count++] = C;
                }
                // The labels p0 to p7 mark Points_1 to Points_8, so each label number is one less
                // than the variable index.
                ModelVisual3D p0 = TEXT.CreateTextLabel3D("p0", new SolidColorBrush(Colors.Black), true, 5, Points_1, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p0;
                ModelVisual3D p1 = TEXT.CreateTextLabel3D("p1", new SolidColorBrush(Colors.Black), true, 5, Points_2, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p1;
                ModelVisual3D p2 = TEXT.CreateTextLabel3D("p2", new SolidColorBrush(Colors.Black), true, 5, Points_3, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p2;
                ModelVisual3D p3 = TEXT.CreateTextLabel3D("p3", new SolidColorBrush(Colors.Black), true, 5, Points_4, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p3;
                ModelVisual3D p4 = TEXT.CreateTextLabel3D("p4", new SolidColorBrush(Colors.Black), true, 5, Points_5, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p4;
                ModelVisual3D p5 = TEXT.CreateTextLabel3D("p5", new SolidColorBrush(Colors.Black), true, 5, Points_6, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p5;
                ModelVisual3D p6 = TEXT.CreateTextLabel3D("p6", new SolidColorBrush(Colors.Black), true, 5, Points_7, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p6;
                ModelVisual3D p7 = TEXT.CreateTextLabel3D("p7", new SolidColorBrush(Colors.Black), true, 5, Points_8, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = p7;
            }
            // Every slot has been filled here, because AddCount counted the same optional sections
            // that ran.
            return models;
        }

        /// <summary>
        /// Builds the box from eight given corners: p0 to p3 must go in order round one face and p4
        /// to p7 must be the matching corners of the opposite face, p(i+4) facing p(i). Bounds are
        /// not recorded.
        /// </summary>
        public ModelVisual3D[] Create(Point3D p0, Point3D p1, Point3D p2, Point3D p3, Point3D p4, Point3D p5, Point3D p6, Point3D p7)
        {
            //Sequence for pn
            //top-(1)--(2)-bottom
            //left  |   |  right
            //      |   |
            //back-(0)--(3)-front

            ModelVisual3D[] models = null;
            //Set 3D Drawing Object
            //Generate Key
            int AddCount = 0;
            // Debug mode here adds ten labels: the box center, the label anchor and the eight
            // corners.
            int Count = 0;

            //add one if Text isnt nulls
            if (ForeText != "") AddCount++;
            //PointDebug 일때
            if (PointDebug) AddCount += 10;

            //Alloc Memory for ModelVisual3D
            if (Bordercolor != new Color()) //if border color is setted?
            {
                // Sized exactly as in the other overload: mesh, optional edges, plus AddCount.
                models = new ModelVisual3D[2 + AddCount];
            }
            else
            {
                models = new ModelVisual3D[1 + AddCount];
            }

            //set points
            Point3D color_center = new Point3D(p0.X + (p6.X - p0.X) / 2, p0.Y - (p0.Y - p6.Y) / 2, p0.Z - (p0.Z - p6.Z) / 2);
            // color_center is the midpoint of the diagonal p0 to p6, e.g. p0 (0,0,0) and p6
            // (4,-2,-6) give (2,-1,-3). Text_0 takes x halfway from p0 to p1, y halfway from p0 to
            // p3, and z from p0.
            Point3D Text_0 = new Point3D(p0.X + (p1.X - p0.X) / 2, p0.Y - (p0.Y - p3.Y) / 2, p0.Z);

            // The twelve triangles below only form a closed box when the corner order above holds;
            // a twisted order gives crossing faces.
            Model3DGroup group = new Model3DGroup();

            //CreateModel
            group.Children.Add(CreateTriangle(p3, p2, p6));     //front-top
            group.Children.Add(CreateTriangle(p3, p6, p7));     //front-bottom

            group.Children.Add(CreateTriangle(p2, p1, p5));     //top-back
            group.Children.Add(CreateTriangle(p2, p5, p6));     //top-back

            group.Children.Add(CreateTriangle(p1, p0, p4));     //back-bottom
            group.Children.Add(CreateTriangle(p1, p4, p5));     //back-bottom

            group.Children.Add(CreateTriangle(p0, p3, p7));     //bottom-front
            group.Children.Add(CreateTriangle(p0, p7, p4));     //bottom-front

            group.Children.Add(CreateTriangle(p7, p6, p5));     //bottom-back
            group.Children.Add(CreateTriangle(p7, p5, p4));     //bottom-back

            group.Children.Add(CreateTriangle(p2, p3, p0));     //top-bottom
            group.Children.Add(CreateTriangle(p2, p0, p1));     //top-bottom

            //BorderBuild
            if (Bordercolor != new Color())
            {
                // Same pair-per-segment layout: the edges of the p0 to p3 face, the edges of the
                // p4 to p7 face, then the four joining edges p0-p4, p3-p7, p2-p6, p1-p5.
                HelixToolkit.Wpf.LinesVisual3D lines = new HelixToolkit.Wpf.LinesVisual3D();
                lines.Thickness = 1;
                lines.Color = Bordercolor;

                //no-front
                lines.Points.Add(p0);
                lines.Points.Add(p1);

                lines.Points.Add(p1);
                lines.Points.Add(p2);

                lines.Points.Add(p2);
                lines.Points.Add(p3);

                lines.Points.Add(p3);
                lines.Points.Add(p0);
                //no-back
                lines.Points.Add(p4);
                lines.Points.Add(p5);

                lines.Points.Add(p5);
                lines.Points.Add(p6);

                lines.Points.Add(p6);
                lines.Points.Add(p7);

                lines.Points.Add(p7);
                lines.Points.Add(p4);

                lines.Points.Add(p0);
                lines.Points.Add(p4);

                lines.Points.Add(p3);
                lines.Points.Add(p7);

                lines.Points.Add(p2);
                lines.Points.Add(p6);

                lines.Points.Add(p1);
                lines.Points.Add(p5);


                // Same slot order as the other overload: edges first when present, then the mesh.
                models[Count++] = lines;
                models[Count] = new ModelVisual3D();
                models[Count++].Content = group;
            }
            else
            {
                models[Count] = new ModelVisual3D();
                models[Count++].Content = group;
            }

            // Add the front label.
            if (ForeText != "")
            {
                // Add a MeshGeometry3D because 3D text isn't supported.
                // Position the MeshGeometry3D in front of the box.
                MeshGeometry3D mg = new MeshGeometry3D();

                mg.Positions = new Point3DCollection();
                // The default quad spans the p0 to p3 face, with p3, p0, p2, p1 taking the
                // bottom-left, top-left, bottom-right and top-right roles the texture coordinates
                // assume.
                if (TextWidth <= 0 || TextHeight <= 0)
                {
                    mg.Positions.Add(p3);
                    mg.Positions.Add(p0);
                    mg.Positions.Add(p2);
                    mg.Positions.Add(p1);
                }
                else
                {
                    // Only this overload reads LabelisFore: when it is false, the default, a sized
                    // label sits at the depth of the box center rather than on the p0 face.
                    double posZ = Text_0.Z;
                    if (LabelisFore == false) posZ = color_center.Z;
                    mg.Positions.Add(new Point3D(Text_0.X - TextWidth / 2, Text_0.Y - TextHeight / 2, posZ));
                    mg.Positions.Add(new Point3D(Text_0.X - TextWidth / 2, Text_0.Y + TextHeight / 2, posZ));
                    mg.Positions.Add(new Point3D(Text_0.X + TextWidth / 2, Text_0.Y - TextHeight / 2, posZ));
                    mg.Positions.Add(new Point3D(Text_0.X + TextWidth / 2, Text_0.Y + TextHeight / 2, posZ));
                }

                // Same two triangles and texture mapping as the other overload, so the text is
                // oriented the same way.
                mg.TriangleIndices.Add(0);
                mg.TriangleIndices.Add(3);
                mg.TriangleIndices.Add(1);
                mg.TriangleIndices.Add(0);
                mg.TriangleIndices.Add(2);
                mg.TriangleIndices.Add(3);

                mg.TextureCoordinates.Add(new System.Windows.Point(0, 1));
                mg.TextureCoordinates.Add(new System.Windows.Point(0, 0));
                mg.TextureCoordinates.Add(new System.Windows.Point(1, 1));
                mg.TextureCoordinates.Add(new System.Windows.Point(1, 0));

                // Create a Visual that contains some text.
                TextBlock tb = new TextBlock();
                // The label text is black regardless of the fill or border colors.
                tb.Foreground = new SolidColorBrush(Colors.Black);
                tb.FontFamily = new System.Windows.Media.FontFamily("나눔고딕");
                tb.Text = ForeText;

                // Create some material from the visual and attach it to
                // the geometry model.
                DiffuseMaterial material = new DiffuseMaterial();
                material.Brush = new VisualBrush(tb);

                // Create a model visual and add the text.
                ModelVisual3D LabelText = new ModelVisual3D();
                LabelText.Content = new GeometryModel3D(mg, material);
                // The label slot comes right after the mesh, ahead of any debug labels.
                models[Count++] = LabelText;

            }

            // "C" marks color_center and "PC" the label anchor Text_0, followed by the eight
            // corners under their own indices.
            if (PointDebug)
            {
                ModelVisual3D C = TEXT.CreateTextLabel3D("C", new SolidColorBrush(Colors.Black), true, 5, color_center, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = C;
                ModelVisual3D PC = TEXT.CreateTextLabel3D("PC", new SolidColorBrush(Colors.Black), true, 5, Text_0, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = PC;
                ModelVisual3D cp0 = TEXT.CreateTextLabel3D("p0", new SolidColorBrush(Colors.Black), true, 5, p0, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp0;
                ModelVisual3D cp1 = TEXT.CreateTextLabel3D("p1", new SolidColorBrush(Colors.Black), true, 5, p1, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp1;
                ModelVisual3D cp2 = TEXT.CreateTextLabel3D("p2", new SolidColorBrush(Colors.Black), true, 5, p2, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp2;
                ModelVisual3D cp3 = TEXT.CreateTextLabel3D("p3", new SolidColorBrush(Colors.Black), true, 5, p3, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp3;
                ModelVisual3D cp4 = TEXT.CreateTextLabel3D("p4", new SolidColorBrush(Colors.Black), true, 5, p4, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp4;
                ModelVisual3D cp5 = TEXT.CreateTextLabel3D("p5", new SolidColorBrush(Colors.Black), true, 5, p5, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp5;
                ModelVisual3D cp6 = TEXT.CreateTextLabel3D("p6", new SolidColorBrush(Colors.Black), true, 5, p6, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp6;
                ModelVisual3D cp7 = TEXT.CreateTextLabel3D("p7", new SolidColorBrush(Colors.Black), true, 5, p7, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                models[Count++] = cp7;
            }

            // The array length equals the number of sections built, so no slot is left null.
            return models;
        }
    }
}
