/*
 * SQL restore modes; an unset field holds Restore (0).
 */
namespace sydetro.Type
{
    public enum RestoreSQLsMode
    {
        Restore = 0,
        DeleteAll = 1,
        Update = 2
    }
}
