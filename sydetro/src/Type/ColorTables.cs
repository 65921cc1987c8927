using System;


using System.Drawing.Imaging;

namespace sydetro.Type {
}
