/*
 * Answers whether an institution is linked to the application group that a module number belongs
 * to, as a one-character code. Execute first maps the module number to a group value through
 * GetAppID, and only when that value is positive does it build a query through Command and run it
 * on the shared cDataAccess instance. A matching row in INST_LookUp gives "Y". No row, or a null
 * DataSet, gives "N". A module with no group gives "X", and the database is never queried in that
 * case.
 */
using LORLANIX.ClassInterfaces;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Provides the supplied institution's access to the supplied module.
    /// </summary>
    internal static class cCheckInstitutionModuleMatch
    {
        ///<summary>
        /// Checks whether the supplied institution has access to the requested module
        /// </summary>
        public static string Execute(long institution, long module)
        {
            // An unmapped module comes back as -1, and the positive check below then skips the
            // query altogether.
            long AppID = GetAppID(module);
            // "X" stays as the result when the module maps to no group, so callers can tell an
            // unknown module apart from an institution without access.
            string result = "X";
            if (AppID > 0)
            {
                DataSet dataSet;

                // The using block disposes the returned DataSet once the row count has been read.
                // A null result is allowed here because C# skips Dispose for a null resource.
                using (dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(institution, AppID)))
                {
                    // The null test comes first so that Tables is never read on a null result.
                    // Only the first table's row count matters and no column value is read, so any
                    // matching row grants access.
                    if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    {
                        result = "N";
                    }
                    else
                    {
                        result = "Y";
                    }

                }
            }
            return result;
        }

        #region Helper Methods
        /// <summary>
        /// Converts the supplied MID to the required AppID for remote matching
        /// </summary>
        private static long GetAppID(long module)
        {  
            // -1 is the not-found marker; Execute treats any value that is not above zero as
            // having no group.
            long RecordID = -1;
            // Several module numbers share one group value. For example, 877 and 881 both give
            // 100000, and 990 to 997 plus 999 give 700000. Any number not listed, 998 included,
            // falls to default and keeps -1.
            switch (module)
            {
                case 986:
                case 987:
                case 988:
                case 989:
                    RecordID = 600000;
                    break;
                case 856:
                    RecordID = 400000;
                    break;
                case 851:
                    RecordID = 10000;
                    break;
                case 852:
                    RecordID = 20000;
                    break;
                case 853:
                    RecordID = 30000;
                    break;
                case 854:
                    RecordID = 40000;
                    break;
                case 857:
                case 877:
                case 878:
                case 879:
                case 880:
                case 881:
                    RecordID = 100000;
                    break;
                case 858:
                case 882:
                case 883:
                case 884:
                case 885:
                case 886:
                    RecordID = 200000;
                    break;
                case 859:
                case 981:
                case 982:
                case 983:
                case 984:
                case 985:
                    RecordID = 300000;
                    break;
                case 990:
                case 991:
                case 992:
                case 993:
                case 994:
                case 995:
                case 996:
                case 997:
                case 999:
                    RecordID = 700000;
                    break;
                default:
                    break;
            }
            return RecordID;
        }

        /// <summary>
        /// Retrieve data for the matched institution and application combination
        /// </summary>
        private static ICommand Command(long institution, long appID)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();
            
            stringBuilder.Append("select * from INST_LookUp with (nolock) ");
            // The institution is written inside quotes and the group value is written bare. For
            // institution 42 and module 856, the clause reads where RecordID = '42' and FilterLink
            // = 400000.
            stringBuilder.Append($"where RecordID = '{institution}' and FilterLink = {appID}");

            // The SQL is sent as a plain text statement, not as a stored procedure name.
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }
        #endregion
    }
}
