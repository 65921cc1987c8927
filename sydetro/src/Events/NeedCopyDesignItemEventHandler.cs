/*
 * Declares a void handler taking the sender and a NeedCopyDesignItemEventArgs payload.
 */
using System.Windows.Forms;

namespace sydetro.Events
{
    public delegate void NeedCopyDesignItemEventHandler(object sender, NeedCopyDesignItemEventArgs e);
}
