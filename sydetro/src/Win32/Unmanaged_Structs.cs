using System.Security.Cryptography;

namespace sydetro.Win32 {
}
