/*
 * FormDataMode jumps from AfterAction (1) to UserCancle (9) and End (10), while GetNameWith runs 0
 * to 3.
 */
using System;

using System.Windows.Forms;


namespace sydetro.Type {
    public enum FormDataMode {
        Start = 0,
        AfterAction = 1,
        UserCancle = 9,
        End = 10
    }

    public enum GetNameWith {
        OnlyName = 0,
        NameWithEmail = 1,
        NameWithHp = 2,
        NameWithEmailandHp = 3
    }

}
