using System;

using iAS3_Platform;


namespace sydetro.Type {
}
