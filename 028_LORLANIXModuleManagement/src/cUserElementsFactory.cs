/*
 * Loads every key code and value stored in USER_Elements for one record and hands the rows to a
 * new cUserElements through its Build method.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{
    internal static class cUserElementsFactory
    {
        public static cUserElements Create(long recordID)
        {
            // Record ID 0 short-circuits to null without querying, so callers must handle a null
            // result.
            if (recordID == 0) return null;

            var result = new cUserElements(recordID);
            result.Build(cDataAccess.GetInstance().RetrieveStatement(Command(recordID)));
            return result;
        }

        private static ICommand Command(long recordID)
        {
            // This reads with nolock, so it does not wait on rows other sessions are writing.
            var result = new cCommand(eCommandType.TextStatement, "select KeyCode ,KeyValue from USER_Elements with (nolock) where RecordID = @recordID");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return result;
        }
    }
}
