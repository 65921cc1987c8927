// Stand-in for LibUsbDotNet's UsbDevice, IUsbDevice and endpoint reader/writer. There is no USB
// driver behind it: AllDevices is always empty, so no device is ever opened.
using System;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public interface IUsbDevice
    {
        bool SetConfiguration(byte config);
        bool ClaimInterface(int interfaceID);
        bool ReleaseInterface(int interfaceID);
    }

    public abstract class UsbDevice
    {
        public static UsbRegDeviceList AllDevices { get; } = new UsbRegDeviceList();

        public static string LastErrorString { get; private set; } = "No USB driver is available.";

        public static void Exit()
        {
        }

        public abstract bool IsOpen { get; }

        public abstract bool Close();

        public abstract UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID);

        public abstract UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID);
    }

    public abstract class UsbEndpointReader
    {
        public event EventHandler<EndpointDataEventArgs> DataReceived;

        public abstract bool DataReceivedEnabled { get; set; }
    }

    public abstract class UsbEndpointWriter
    {
        public abstract ErrorCode Write(byte[] buffer, int offset, int count, int timeout, out int transferLength);
    }
}
