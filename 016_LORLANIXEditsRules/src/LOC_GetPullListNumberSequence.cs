/*
 * Looks up the highest numeric ListNumber in LOC_Record that starts with a given pull date and
 * returns it as a one-column DataSet. Execute screens the date and runs the parameterized command
 * built by Command through the shared data access instance. When nothing matches, max still yields
 * one row, holding a null ListNumber.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class LOC_GetPullListNumberSequence
    {
        #region Main
        public static DataSet Execute(string pullDate)
        {
            // Only the empty string returns null. A null date passes this check, and Command then
            // sends it as an empty string.
            if (pullDate == "" )
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(pullDate));
        }

        private static ICommand Command(string pullDate)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            // The date is used as a prefix. For example, pullDate '0512' gives the pattern
            // '0512%', so '05120003' matches and '10512' does not.
            strSQL.Append("select max(ListNumber) ListNumber from dbo.LOC_Record with (nolock) where isnumeric(ListNumber) = 1 and ListNumber like @pullDate + '%'");

            // RETURN COMMAND OBJECT
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, strSQL.ToString(), "");
            command.Parameters.Include(new cParameter("@pullDate", DbType.String, 50, pullDate ?? ""));
            return command;
        }
        #endregion
    }
}
