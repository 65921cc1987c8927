using System.Windows.Media.Media3D;

namespace sydetro.Wpf.Tool.Builder
{
    /// <summary>
    /// 3D 벡터 계산
    /// </summary>
    public static class VectorHelper
    {
        /// <summary>
        /// Unit normal of the triangle (p0, p1, p2), counter-clockwise seen from the front.
        /// </summary>
        public static Vector3D CalcNormal(Point3D p0, Point3D p1, Point3D p2)
        {
            Vector3D normal = Vector3D.CrossProduct(p1 - p0, p2 - p0);
            normal.Normalize();
            return normal;
        }
    }
}
