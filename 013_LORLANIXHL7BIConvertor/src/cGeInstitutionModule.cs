/*
 * Looks up the FilterLink of the institution whose interchange code matches the given text and
 * parses it into an eModuleType.
 */
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.HL7.BIConvertor
{
    /// <summary>
    /// This class is used to find out what module instituion is in.
    /// </summary>
    public static class cGeInstitutionModule
    {
        public static eModuleType Execute(string institution)
        {
            // Null or empty input returns the zero value of eModuleType without querying the
            // database.
            if (string.IsNullOrEmpty(institution)) return 0;

            var link = QueryFilterLink(institution);
            // ParseEnum is given eModuleType.noModule as its default value, and a missing row
            // reaches it as an empty string.
            var filterLink = cCommonMethods.ParseEnum(link, eModuleType.noModule);

            return filterLink;
        }

        private static string QueryFilterLink(string institution)
        {
            var db = cDataAccess.GetInstance();
            var cmd = Command(institution);
            var result = db.ExecuteScalar(cmd);

            // A null scalar is formatted as an empty string.
            return string.Format("{0}", result ?? "");
        }

        private static ICommand Command(string institution)
        {
            const string commandText = @"
select l.FilterLink 
from INST_LookUp l 
inner join INST_Interchange i on l.RecordID = i.RecordID 
where i.InterchangeCode = @InterchangeCode";
            var command = new cCommand(eCommandType.ParameterizedQuery, commandText, string.Empty);
            command.Parameters.Include(new cParameter("@InterchangeCode", DbType.String, 50, institution));

            return command;
        }
    }
}
