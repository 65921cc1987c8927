// Stand-in for LibUsbDotNet.Main: the registry entries of found devices (none are found), endpoint
// ids, error codes and the data-received event arguments.
using System;
using System.Collections.Generic;

namespace LibUsbDotNet.Main
{
    public enum ErrorCode
    {
        None = 0,
    }

    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81,
    }

    public enum WriteEndpointID : byte
    {
        Ep01 = 0x01,
    }

    public class EndpointDataEventArgs : EventArgs
    {
        public EndpointDataEventArgs(byte[] buffer, int count)
        {
            Buffer = buffer;
            Count = count;
        }

        public byte[] Buffer { get; }
        public int Count { get; }
    }

    public abstract class UsbRegistry
    {
        public abstract int Vid { get; }
        public abstract int Pid { get; }
        public abstract string SymbolicName { get; }
        public abstract string FullName { get; }

        public abstract bool Open(out UsbDevice usbDevice);
    }

    public class UsbRegDeviceList : List<UsbRegistry>
    {
    }
}
