/*
 * Three message levels: Success 0, Danger 1 and Warnning 2.
 */
using System;

using System.Windows.Forms;


namespace sydetro.Type {
    public enum MDIType {
        Success = 0,
        Danger = 1,
        Warnning = 2
    }
}
