using System;
using System.Windows;
using System.Windows.Input;
using LibrarySolution;
using sydetro;
using sydetro.Base.Socket;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// FrmLogin.xaml에 대한 상호 작용 논리: logs in to the server with the address, port, ID and
    /// password of the client config, through the first client socket (PROJECTDEFINE.SOCKET[0]).
    /// </summary>
    public partial class FrmLogin : DevExpress.Xpf.Core.DXWindow
    {
        private MainWindow main;
        public bool CreateSuccess = true;
        /// <summary>
        /// The socket was made by an earlier login: its events and settings are already set.
        /// </summary>
        public bool isReConnect = false;
        public ClientSockets item = null;
        /// <summary>
        /// Filled only on a successful connect, so it is null whenever DialogResult is not true.
        /// </summary>
        public ConnectedEventArgs ConnectedEventArgument = null;

        public FrmLogin(MainWindow m_Main)
        {
            this.InitializeComponent();
            main = m_Main;
            // Set here and cleared only in FrmLogin_Closed, so it stays true for the whole life of
            // the window.
            PROJECTDEFINE.isShowLoginForm = true;

            if (PROJECTDEFINE.SOCKET.Count > 0)
            {
                // Reuses the existing socket instead of opening a second one.
                item = PROJECTDEFINE.SOCKET[0];
                isReConnect = true;
            }
            else
            {
                // A new socket joins PROJECTDEFINE.SOCKET only after it connects.
                item = new ClientSockets() { m_Client = new SocketClient() };
            }

            txtAddress.Text = main.CONFIG.txtAddress;
            txtPort.Text = main.CONFIG.txtPort;
            chkSaveID.IsChecked = main.CONFIG.chkSaveID;
            chkSavePass.IsChecked = main.CONFIG.chkSavePass;
            if (main.CONFIG.chkSaveID) txtClientID.Text = main.CONFIG.txtClientID;
            if (main.CONFIG.chkSavePass) txtClientPass.Password = main.CONFIG.txtClientPass;
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // The config is saved before connecting, so the entered address and port are kept even
            // when the login fails.
            main.CONFIG.txtAddress = txtAddress.Text;
            main.CONFIG.txtPort = txtPort.Text;
            main.CONFIG.chkSaveID = chkSaveID.IsChecked == true;
            main.CONFIG.chkSavePass = chkSavePass.IsChecked == true;
            main.CONFIG.txtClientID = main.CONFIG.chkSaveID ? txtClientID.Text : "";
            main.CONFIG.txtClientPass = main.CONFIG.chkSavePass ? txtClientPass.Password : "";
            main.SaveConfig(false);

            // Only the error handler re-enables the button; on success the window closes.
            btnokay.IsEnabled = false;
            // The handlers are attached on every click and removed in both result handlers, so a
            // retry does not attach them twice.
            item.m_Client.OnConnected += Client_OnConnected;
            item.m_Client.OnConnectError += Client_OnConnectError;
            // The login request is packed with the client product's packet settings.
            item.m_Client.CONFIG.PacketConfig = PROJECTDEFINE.GetPacketConfig();
            item.m_Client.Connect(txtAddress.Text, txtPort.Text.ToInteger(), PROJECTDEFINE.ProgramID + PROJECTDEFINE.SolutionClientAppID,
                txtClientID.Text, txtClientPass.Password, iasm.ComputerInfo.GetComputerName(), "", "", true);
        }

        private void Client_OnConnected(object sender, ConnectedEventArgs e)
        {
            this.BeginInvokeEx(() =>
            {
                RemoveEvents();
                ConnectedEventArgument = e;
                // On a reconnect the socket is already in the list and is not added again.
                if (!PROJECTDEFINE.SOCKET.Contains(item)) PROJECTDEFINE.SOCKET.Add(item);
                this.DialogResult = true;
                this.Close();
            });
        }

        private void Client_OnConnectError(object sender, ConnectErrorEventArgs e)
        {
            this.BeginInvokeEx(() =>
            {
                RemoveEvents();
                MessageBoxEx.Show(e.Message);
                btnokay.IsEnabled = true;
            });
        }

        private void RemoveEvents()
        {
            item.m_Client.OnConnected -= Client_OnConnected;
            item.m_Client.OnConnectError -= Client_OnConnectError;
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void FrmLogin_Closed(object sender, EventArgs e)
        {
            // This also runs when the window closes while a connect is still pending. Removing a
            // handler that is not attached does nothing.
            RemoveEvents();
            PROJECTDEFINE.isShowLoginForm = false;
        }
    }
}
