using System;

namespace sydetro.Type
{
    /// <summary>
    /// Carries no data of its own; handlers tell events apart by this type alone.
    /// </summary>
    public class ViewerHtmlEventArgs : EventArgs
    {
    }
}
