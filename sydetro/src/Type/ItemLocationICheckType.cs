/*
 * Shape kinds for location checks; Line shares value 1 with Points.
 */
namespace sydetro.Type
{
    public enum ItemLocationICheckType
    {
        Rectangle = 0,
        Points = 1,
        Polygon = 2,
        Circle = 3,
        Line = Points
    }
}
