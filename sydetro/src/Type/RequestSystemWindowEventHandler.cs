/*
 * Handler signature taking RequestSystemWindowEventArgs for system window requests.
 */
namespace sydetro.Type
{
    public delegate void RequestSystemWindowEventHandler(object sender, RequestSystemWindowEventArgs e);
}
