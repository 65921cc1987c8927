/*
 * Input check kinds; None (0) is the value an unset field holds.
 */
namespace sydetro.Type
{
    public enum MoreInputCheck
    {
        None = 0,
        Mail = 1,
        HP = 2,
        TEL = 3
    }
}
