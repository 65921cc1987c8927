/*
 * Result record: success flag, a point value, and whether one exists.
 */
namespace sydetro.Type
{
    public struct PointTemplate
    {
        public bool isSuccess;
        public int point;
        public bool havePoint;
    }
}
