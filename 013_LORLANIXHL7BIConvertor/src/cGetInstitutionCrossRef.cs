/*
 * Maps a value taken from a message to an institution through HL7_CrossReference and returns a
 * Result. The Result is a failure for empty input or when the lookup gives null; otherwise it is a
 * success carrying the InstitutionMap value as text.
 */
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.HL7.BIConvertor
{
    public static class cGetInstitutionCrossRef
    {
        public static Result<string> Execute(string messageValue)
        {
            // Failing early keeps an empty value from reaching the database.
            if (string.IsNullOrEmpty(messageValue))
            {
                return Result.Failure<string>("Empty messageValue.");
            }

            var result = Fetch(messageValue);
            if (result == null)
            {
                return Result.Failure<string>("No XRef found.");
            }

            // The scalar is passed through string.Format, so a non-string column value is turned
            // into its text.
            return Result.Success(string.Format("{0}", result));
        }

        private static object Fetch(string messageValue)
        {
            var db = cDataAccess.GetInstance();
            var cmd = Command(messageValue);
            var result = db.ExecuteScalar(cmd);

            return result;
        }

        private static ICommand Command(string messageValue)
        {
            const string commandText = @"select InstitutionMap from HL7_CrossReference where MessageValue = @MessageValue";
            var command = new cCommand(
                eCommandType.ParameterizedQuery,
                commandText,
                string.Empty);

            command.Parameters.Include(
                new cParameter("@MessageValue", DbType.String, 50, messageValue));

            return command;
        }
    }
}
