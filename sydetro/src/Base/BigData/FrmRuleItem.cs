using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    public partial class FrmRuleItem : Form { }
}
