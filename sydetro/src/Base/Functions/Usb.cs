/*
 * Wraps a UsbManager in a CBase subclass, reachable through a public field, with constructors for
 * use with or without a CRoot.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.IO.Ports;
using sydetro.Base.Extension;
using System.Management;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// sydetro.Base.Functions.Usb
    /// <para></para>
    /// CRoot.Usb
    /// </summary>
    public class Usb : CBase
    {
        /// <summary>
        /// The field initializer runs before either constructor body, so every instance starts with
        /// its own manager; being public and not readonly, callers can replace it.
        /// </summary>
        public UsbManager Manager = new UsbManager();

        public Usb()
        {
           
        }
        public Usb(CRoot pClass) : base(pClass)
        {
        }
    }
}
