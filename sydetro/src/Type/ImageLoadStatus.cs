/*
 * Image loading states; an unset field holds UnloadImage, not None (3).
 */
namespace sydetro.Type
{
    public enum ImageLoadStatus
    {
        UnloadImage = 0,
        ImageLoading = 1,
        ImageLoadComplete = 2,
        None = 3
    }
}
