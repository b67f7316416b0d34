/*
 * Finds the default NACRS intervention location stored on a MIS code row. It returns the result of
 * cCheckIntervLocationCodeNACRS.Execute for that value and the search date, not the stored value
 * itself.
 */
using System.Data;
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class returns default intervention location from MIS Code
    /// </summary>
    public static class cDefaultIntervLocationCodeNACRS
    {
        public static long Execute(long misCode, string searchDate)
        {
            long returnValue = 0;

            // Zero means no MIS code, but negative IDs still go on to the query.
            if (misCode == 0)
                return returnValue;

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(misCode)))
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return 0;

                // Only the first row's first column is used, parsed to a long before the check.
                return cCheckIntervLocationCodeNACRS.Execute(cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString()), searchDate);
            }
        }

        private static ICommand Command(long misCode)
        {
            // Rows whose IntervLocationNACRS is zero or less are excluded, so a missing default
            // gives no rows and a result of 0.
            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
                                            "select IntervLocationNACRS from LU_MISCodes with (nolock) where IntervLocationNACRS > 0 and RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, misCode));

            return command;
        }
    }
}
