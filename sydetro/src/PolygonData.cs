using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// 2차원 벡터 (다각형 충돌 검사용, iasm.Graphic.PolygonCollision)
    /// </summary>
    public struct VectorData
    {
        public float X;
        public float Y;

        public VectorData(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float Magnitude
        {
            get { return (float)System.Math.Sqrt(X * X + Y * Y); }
        }

        /// <summary>
        /// 길이 1 로 맞춤 (길이 0 이면 그대로)
        /// </summary>
        public void Normalize()
        {
            float magnitude = Magnitude;
            // Dividing by a zero length would give NaN components, so a zero vector is left as is.
            if (magnitude == 0) return;
            X = X / magnitude;
            Y = Y / magnitude;
        }

        public float DotProduct(VectorData vector)
        {
            return X * vector.X + Y * vector.Y;
        }

        public static VectorData operator +(VectorData a, VectorData b)
        {
            return new VectorData(a.X + b.X, a.Y + b.Y);
        }

        public static VectorData operator -(VectorData a, VectorData b)
        {
            return new VectorData(a.X - b.X, a.Y - b.Y);
        }

        public static VectorData operator -(VectorData a)
        {
            return new VectorData(-a.X, -a.Y);
        }

        public static VectorData operator *(VectorData a, float b)
        {
            return new VectorData(a.X * b, a.Y * b);
        }

        /// <summary>
        /// Widening float to double loses no precision.
        /// </summary>
        public static implicit operator System.Windows.Vector(VectorData a)
        {
            return new System.Windows.Vector(a.X, a.Y);
        }
    }

    /// <summary>
    /// 다각형: 꼭지점(Points)과 BuildEdges 로 만드는 변(Edges)
    /// </summary>
    public class PolygonData
    {
        public List<VectorData> Points = new List<VectorData>();
        public List<VectorData> Edges = new List<VectorData>();

        /// <summary>
        /// 이웃한 꼭지점 사이의 변 벡터 (마지막 점은 첫 점으로 닫힘)
        /// </summary>
        public void BuildEdges()
        {
            Edges.Clear();
            for (int i = 0; i < Points.Count; i++)
            {
                VectorData p1 = Points[i];
                // The last point wraps to Points[0]. For three points the edges are P1-P0, P2-P1
                // and P0-P2. Edges does not follow later changes to Points, so call this again
                // after editing them.
                VectorData p2 = i + 1 >= Points.Count ? Points[0] : Points[i + 1];
                Edges.Add(p2 - p1);
            }
        }

        /// <summary>
        /// 꼭지점의 평균 위치
        /// </summary>
        public VectorData Center
        {
            get
            {
                float totalX = 0;
                float totalY = 0;
                for (int i = 0; i < Points.Count; i++)
                {
                    totalX += Points[i].X;
                    totalY += Points[i].Y;
                }
                // With no points this is 0/0 in float, which gives NaN coordinates rather than an
                // exception.
                return new VectorData(totalX / Points.Count, totalY / Points.Count);
            }
        }
    }
}
