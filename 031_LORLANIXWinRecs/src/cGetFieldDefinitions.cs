/*
 * Reads definition text and field ID for one application ID from FLD_FieldDefinitions;
 * FieldDefinitionSubToolWindow reads these columns by position, so the order must stay text first,
 * ID second.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetFieldDefinitions
    {
        public static DataSet Execute(eModuleID appID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command((int)appID));
        }

        private static ICommand Command(int appID)
        {
            var c = new cCommand(eCommandType.TextStatement, @"
            select FieldDefnText, FieldID
            from FLD_FieldDefinitions 
            where AppID = @AppID", "");
            c.Parameters.Include(new cParameter("@AppID", DbType.Int32, 0, appID));

            return c;
        }
    }
}
