/*
 * Reads the comment text and field ID for one application ID from FLD_FieldComments, with the ID
 * passed as the @AppID parameter rather than placed in the SQL text.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetFieldComments
    {
        public static DataSet Execute(eModuleID appID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command((int)appID));
        }

        private static ICommand Command(int appID)
        {
            var c = new cCommand(eCommandType.TextStatement, @"
            select FieldDefnText, FieldID
            from FLD_FieldComments 
            where AppID = @AppID", "");
            c.Parameters.Include(new cParameter("@AppID", DbType.Int32, 0, appID));

            return c;
        }
    }
}
