/*
 * Finds the default NACRS institution stored on an institution look-up row. It returns the result
 * of cCheckInstitutionCode.Execute for that value and the search date, not the stored value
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
    /// This class returns default Institution from Activity Code
    /// </summary>
    public static class cDefaultInstitutionToNACRS
    {
        public static long Execute(long instCode, string searchDate)
        {
            long returnValue = 0;

            // Zero means no institution, but negative IDs still go on to the query.
            if (instCode == 0)
                return returnValue;

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(instCode)))
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return 0;

                // Only the first row's first column is used, parsed to a long before the check.
                return cCheckInstitutionCode.Execute(cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString()), searchDate);
            }
        }

        private static ICommand Command(long instCode)
        {
            // Rows whose DefeaultInstToNACRS is zero or less are excluded, so a missing default
            // gives no rows and a result of 0.
            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
                                            "select DefeaultInstToNACRS from LU_Institutions with (nolock) where DefeaultInstToNACRS > 0 and RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, instCode));

            return command;
        }
    }
}
