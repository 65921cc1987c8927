/*
 * Output format choices for saving an image, BMP (0) through WMP (5).
 */
namespace sydetro.Type
{
    public enum ImageSaveType
    {
        BMP = 0,
        GIF = 1,
        JPG = 2,
        PNG = 3,
        TIFF = 4,
        WMP = 5
    }
}
