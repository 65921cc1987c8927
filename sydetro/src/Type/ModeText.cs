/*
 * Screen modes: add, modify, view, print or setting; unset means AddMode.
 */
namespace sydetro.Type
{
    public enum ModeText
    {
        AddMode = 0,
        ModfyMode = 1,
        ViewMode = 2,
        PrintMode = 3,
        Setting = 4
    }
}
