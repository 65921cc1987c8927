using System;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// Usb 기능(iasm.Usb.Manager)이 쓰는 USB 관리자. 지금은 호출하는 멤버가 없습니다.
    /// </summary>
    public class UsbManager
    {
    }
}
