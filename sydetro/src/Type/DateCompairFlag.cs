/*
 * A short-backed enum picks which date and time parts a comparison uses, from ALL_MILS (0) to
 * HOUR_MIN (9).
 */
using System;

namespace sydetro.Type {
    public enum DateCompairFlag : short {
        ALL_MILS = 0,
        YEAR_MONTH_DAY_HOUR_MIN_SEC_MIL = 1,
        YEAR_MONTH_DAY_HOUR_MIN_SEC = 2,
        YEAR_MONTH_DAY_HOUR_MIN = 3,
        YEAR_MONTH_DAY_HOUR = 4,
        YEAR_MONTH_DAY = 5,
        YEAR_MONTH = 6,
        YEAR = 7,
        HOUR_MIN_SEC = 8,
        HOUR_MIN = 9,
    }
}
