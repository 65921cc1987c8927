/*
 * Three distinct values; NotReloadCamera, ReloadCamera and LoadCameraOption alias None,
 * InitLocation and CopyCamera.
 */
namespace sydetro.Type
{
    public enum LoadCameraMode
    {
        None = 0,
        InitLocation = 1,
        CopyCamera = 2,
        LoadCameraOption = CopyCamera,
        NotReloadCamera = None,
        ReloadCamera = InitLocation
    }
}
