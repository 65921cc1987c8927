/*
 * Two values; ACCESS and EXCEL alias Access and Excel.
 */
namespace sydetro.Type
{
    public enum OLEDB_Type
    {
        Access = 1,
        Excel = 2,
        ACCESS = Access,
        EXCEL = Excel
    }
}
