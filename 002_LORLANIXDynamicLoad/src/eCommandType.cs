/*
 * Says whether a command's text is a SQL statement or a stored procedure name.
 */
namespace LORLANIX.DynamicLoad
{
    public enum eCommandType
    {
        TextStatement = 0,
        StoredProcedure = 1
    }
}
