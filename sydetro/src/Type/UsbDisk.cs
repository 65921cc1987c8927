using System;

namespace sydetro.Type
{
    /// <summary>
    /// USB 디스크 정보
    /// </summary>
    public class UsbDisk
    {
        public string Name { get; set; }
    }
}
