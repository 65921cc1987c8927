/*
 * Declares the delegate signatures for events about packet scheduling, USB state changes, HTML
 * viewing and the BD data lifecycle: data changes, load completion, connection checks,
 * initialisation, before- and after-load steps and work linking. Every delegate except the USB one
 * takes a sender and an args object.
 */
using System;

namespace sydetro.Type
{
    public delegate void SendPacketSchdulerEventHandler(object sender, SendPacketSchdulerEventArgs e);

    /// <summary>
    /// This delegate takes only the event args and no sender parameter, so a handler cannot tell
    /// from its arguments which object raised the event.
    /// </summary>
    public delegate void UsbStateChangedEventHandler(UsbStateChangedEventArgs e);

    public delegate void ViewerHtmlEventHandler(object sender, ViewerHtmlEventArgs e);

    public delegate void BDDataChangedEventHandler(object sender, BDDataChangedEventArgs e);

    public delegate void BDLoadCompleteEventHandler(object sender, BDLoadCompleteEventArgs e);

    public delegate void BDCheckConnectStatusEventHandler(object sender, BDCheckConnectStatusEventArgs e);

    public delegate void BDInitalizeExecuteEventHandler(object sender, BDInitalizeExecuteEventArgs e);

    public delegate void BDBeforeLoadFunctionEventHandler(object sender, BDBeforeLoadFunctionEventArgs e);

    public delegate void BDAfterLoadFunctionEventHandler(object sender, BDAfterLoadFunctionEventArgs e);

    public delegate void BDBaseWorkLinkerEventHandler(object sender, BDBaseWorkLinkerEventArgs e);
}
