namespace sydetro.Base.Socket
{
    // Event handler signatures of SocketClient, SocketServer and SimpleServer events.
    public delegate void ClientConnectAuthEventHandler(object sender, ClientConnectAuthEventArgs e);
    /// <summary>
    /// ClientInfoChanged and ClientInfoChange are separate delegate types with different argument
    /// classes, so a handler must use the exact type its event declares.
    /// </summary>
    public delegate void ClientInfoChangedEventHandler(object sender, ClientInfoChangedEventArgs e);
    public delegate void OnReceiveServerEventHandler(object sender, OnReceiveServerEventArgs e);
    public delegate void OnSendServerEventHandler(object sender, OnSendServerEventArgs e);
    public delegate void NeedProgramExitEventHandler(object sender, NeedProgramExitEventArgs e);
    public delegate void OnFileRequestEventHandler(object sender, OnFileRequestEventArgs e);
    public delegate void OnFileProgressEventHandler(object sender, OnFileProgressEventArgs e);
    public delegate void OnCommErrorEventHandler(object sender, OnCommErrorEventArgs e);
    public delegate void DisConnectedEventHandler(object sender, DisConnectedEventArgs e);
    public delegate void ConnectErrorEventHandler(object sender, ConnectErrorEventArgs e);
    public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);
    public delegate void OnNeedTransDataEventHandler(object sender, OnNeedTransDataEventArgs e);
    public delegate void OnReceiveClientEventHandler(object sender, OnReceiveClientEventArgs e);
    public delegate void OnSendClientEventHandler(object sender, OnSendClientEventArgs e);
    public delegate void ConnectingEventHandler(object sender, ConnectingEventArgs e);
    public delegate void BeforeConnectEventHandler(object sender, BeforeConnectEventArgs e);
    /// <summary>
    /// ServerOnReceive and ServerOnSend are likewise distinct from OnReceiveServer and
    /// OnSendServer, and the two pairs are not interchangeable.
    /// </summary>
    public delegate void ServerOnReceiveEventHandler(object sender, ServerOnReceiveEventArgs e);
    public delegate void ServerOnSendEventHandler(object sender, ServerOnSendEventArgs e);
    public delegate void ClientInfoChangeEventHandler(object sender, ClientInfoChangeEventArgs e);
    public delegate void NeedNetMessageFormEventHandler(object sender, NeedNetMessageFormEventArgs e);
}
