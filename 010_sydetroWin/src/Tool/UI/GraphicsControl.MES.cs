namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl
    {
    }
}
