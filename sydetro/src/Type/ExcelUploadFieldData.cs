/*
 * Pairs a field name with its DefDataField definition and a DataColumn, all three set together by
 * the constructor.
 */
using System;
using System.Data;

namespace sydetro.Type
{
    [Serializable()]
    public class ExcelUploadFieldData
    {
        public string Field;
        public DefDataField DF;
        public DataColumn COL;

        public ExcelUploadFieldData(string _Field, DefDataField _DF, DataColumn _COL)
        {
            Field = _Field;
            DF = _DF;
            COL = _COL;
        }
    }
}
