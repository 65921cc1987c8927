/*
 * Key mapping modes; an unset field holds Normal (0).
 */
namespace sydetro.Type
{
    public enum KeyMapMode
    {
        Normal = 0,
        LeftRightisNext = 1
    }
}
