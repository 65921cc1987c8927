using System;
using System.Windows.Forms;



using NetWorkerBase;

namespace sydetro.Type
{
}
