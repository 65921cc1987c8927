/*
 * Resource scopes; APP is 0 here, while ResourceType puts AppResource at 2.
 */
namespace sydetro.Type
{
    public enum RESOURCETYPE
    {
        APP = 0,
        Global = 1,
        Project = 2,
        Velrania = 3
    }
}
