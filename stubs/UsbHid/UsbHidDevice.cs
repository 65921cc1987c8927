// Stand-in for UsbHid's UsbHidDevice, DeviceDiscovery and CommandMessage. There is no HID driver
// behind it: discovery finds no device path, Connect fails and nothing is sent or received.
namespace UsbHid
{
    public class UsbHidDevice
    {
        public delegate void ConnectedDelegate();
        public delegate void DisConnectedDelegate();
        public delegate void DataReceivedDelegate(byte[] data);

        public event ConnectedDelegate OnConnected;
        public event DisConnectedDelegate OnDisConnected;
        public event DataReceivedDelegate DataReceived;

        public UsbHidDevice(int vendorId, int productId, string devicePath)
        {
            VendorId = vendorId;
            ProductId = productId;
        }

        private int VendorId { get; }
        private int ProductId { get; }
        private bool IsDeviceConnected { get; set; }

        public bool Connect()
        {
            IsDeviceConnected = USB.Classes.DeviceDiscovery.FindTargetDevicePath(VendorId, ProductId).Length > 0;
            if (IsDeviceConnected) OnConnected?.Invoke();
            return IsDeviceConnected;
        }

        public void Disconnect()
        {
            if (!IsDeviceConnected) return;
            IsDeviceConnected = false;
            OnDisConnected?.Invoke();
        }

        public bool SendMessage(USB.Classes.Messaging.CommandMessage message)
        {
            return IsDeviceConnected;
        }
    }
}

namespace UsbHid.USB.Classes
{
    public static class DeviceDiscovery
    {
        public static string[] FindTargetDevicePath(int vendorId, int productId)
        {
            return new string[0];
        }
    }
}

namespace UsbHid.USB.Classes.Messaging
{
    public class CommandMessage
    {
        public CommandMessage(byte command, byte[] parameters)
        {
        }
    }
}
