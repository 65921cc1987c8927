/*
 * Viewer operating modes; an unset field holds ImageViewer (0).
 */
namespace sydetro.Type
{
    public enum ImageViewerMode
    {
        ImageViewer = 0,
        DesignMode = 1,
        MainViewMode = 2
    }
}
