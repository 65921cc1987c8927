/*
 * Date picker enums; DateTimePickerType takes implicit values 0 to 3 in declared order, so
 * reordering its members renumbers them.
 */
using iAS3_Platform;
using System;
using System.Windows.Forms;

namespace sydetro.Type {
    public enum DateTimePickerType {
        DateTimeYMDHM,
        DateTimeYMDH,
        DateTimeYMD,
        DateTimeYM
    }

    public enum DateTimeType {
        DateTime = 0,
        Date = 1
    }
}
