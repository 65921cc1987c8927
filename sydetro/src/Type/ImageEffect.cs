/*
 * Image effect choices; zero is None, so an unset field reads as None.
 */
namespace sydetro.Type
{
    public enum ImageEffect
    {
        None = 0,
        HueRotation = 1
    }
}
