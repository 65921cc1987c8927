/*
 * Report fetch method, plain HTTP or a browser; unset means GetHttp.
 */
namespace sydetro.Type
{
    public enum ReportBotMode
    {
        GetHttp = 0,
        Browser = 1
    }
}
