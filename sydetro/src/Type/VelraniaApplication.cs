/*
 * Helper application identifiers numbered 1 to 6; zero matches none.
 */
namespace sydetro.Type
{
    public enum VelraniaApplication
    {
        DBScripter = 1,
        NetSystemInstall = 2,
        ProcessManager = 3,
        ProgramRestarter = 4,
        TLBInfo = 5,
        Upgrade = 6
    }
}
