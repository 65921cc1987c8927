/*
 * Menu modes numbered 1 to 3, so zero matches no member.
 */
namespace sydetro.Type
{
    public enum NotAuthMenuMode
    {
        NotEnable = 1,
        NotVisible = 2,
        MessageBox = 3
    }
}
