using System;


namespace sydetro.Type {
}
