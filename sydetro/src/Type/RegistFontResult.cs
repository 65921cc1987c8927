/*
 * Font registration outcomes; an unset field holds NoFile (0).
 */
namespace sydetro.Type
{
    public enum RegistFontResult
    {
        NoFile = 0,
        CopyError = 1,
        AlreadyRegist = 2,
        RegistSuccess = 3
    }
}
