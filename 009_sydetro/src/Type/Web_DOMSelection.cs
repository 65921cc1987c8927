using System;

using iAS3_Platform;
using iAS3_Platform.Framework;


namespace sydetro.Type {
}
