/*
 * UI framework choice; Normal aliases WinForm, the unset value.
 */
namespace sydetro.Type
{
    public enum ResourceMode
    {
        WinForm = 0,
        WpfForm = 1,
        Normal = WinForm
    }
}
