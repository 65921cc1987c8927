/*
 * BaseImage and CustomImage are aliases equal to Base and Custom.
 */
namespace sydetro.Type
{
    public enum ImageLibraryTypes
    {
        Base = 0,
        Custom = 1,
        Image = 2,
        BaseImage = Base,
        CustomImage = Custom
    }
}
