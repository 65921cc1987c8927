using System;

namespace sydetro.Type
{
    /// <summary>
    /// Only this handler and the viewer handler carry a sender; the USB handler passes just its
    /// arguments.
    /// </summary>
    public delegate void SendPacketSchdulerEventHandler(object sender, SendPacketSchdulerEventArgs e);

    public delegate void UsbStateChangedEventHandler(UsbStateChangedEventArgs e);

    public delegate void ViewerHtmlEventHandler(object sender, ViewerHtmlEventArgs e);
}
