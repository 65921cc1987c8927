/*
 * Sort directions 1 and 2 with case aliases; zero matches none.
 */
namespace sydetro.Type
{
    public enum OrderDirection
    {
        ASC = 1,
        DESC = 2,
        Asc = ASC,
        Desc = DESC
    }
}
