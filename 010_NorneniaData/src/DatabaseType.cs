/*
 * Engine tag the wrapper switches on; NONE reaches their throwing branches.
 */
namespace Nornenia.Data
{
    public enum DatabaseType
    {
        NONE, MSSQL, ORACLE, OLEDB
    }
}
