using System;

namespace sydetro.Type.HF {
}
