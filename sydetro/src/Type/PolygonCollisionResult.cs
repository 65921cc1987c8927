namespace sydetro.Type
{
    /// <summary>
    /// Holds the result of a polygon collision test between two shapes.
    /// </summary>
    public struct PolygonCollisionResult
    {
        // Are the polygons going to intersect forward in time?
        public bool WillIntersect;

        // Did the polygons collide?
        public bool Intersect;

        // The translation to apply to the first polygon to push the polygons apart.
        public VectorData MinimumTranslationVector;

        // The Minimun Interval Distance
        public float minIntervalDistance;
    }
}
