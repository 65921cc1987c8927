/*
 * Image sizing choices; an unset field holds FitToScreen (0), not Normal.
 */
namespace sydetro.Type
{
    public enum ImageSizeMode
    {
        FitToScreen = 0,
        RealSize = 1,
        Normal = 2
    }
}
