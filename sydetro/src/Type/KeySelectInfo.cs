/*
 * Pairs a key string with a column name; both start null.
 */
using System;

namespace sydetro.Type
{
    public class KeySelectInfo {
        public string Key;
        public string ColumnName;
        public KeySelectInfo()
        { 
        }
    }
}
