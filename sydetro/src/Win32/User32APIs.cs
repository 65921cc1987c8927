using System.Windows.Forms;
using System.Management;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using sydetro.Type;

namespace sydetro.Win32 {
}
