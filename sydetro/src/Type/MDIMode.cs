/*
 * Ways a form is opened; an unset field holds NotSet (0).
 */
namespace sydetro.Type
{
    public enum MDIMode
    {
        NotSet = 0,
        Show = 1,
        ShowDialog = 2,
        Mdi = 3,
        MdiCenter = 4,
        MdiWebMode = 5
    }
}
