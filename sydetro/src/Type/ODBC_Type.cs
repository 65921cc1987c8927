/*
 * All four members share value 3, so they all compare equal.
 */
namespace sydetro.Type
{
    public enum ODBC_Type
    {
        Csv = 0x3,
        Odbc = 0x3,
        CSV = Csv,
        CSVFile = Csv
    }
}
