using System;



using ProtoBuf;

namespace sydetro.Type.HF
{
}
