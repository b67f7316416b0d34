/*
 * Identifies the database engine behind a connection, with Unknown as zero.
 */
namespace LORLANIX.DynamicLoad
{
    public enum eDataSource
    {
        Unknown = 0,
        MSSQL = 1,
        NpgSQL = 2
    }
}
