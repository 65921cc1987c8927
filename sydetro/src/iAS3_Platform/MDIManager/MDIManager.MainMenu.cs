using System.Windows.Forms;

using System.Net.Sockets;
using System.Management;

using System.Data.SqlClient;
using System.Drawing.Design;

using System.Runtime.Serialization.Formatters.Binary;

using iAS3_Platform;

using sydetro.Type;

namespace iAS3_Platform.MDIManager {
}
