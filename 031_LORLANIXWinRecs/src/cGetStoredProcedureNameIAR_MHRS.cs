/*
 * Builds a stored procedure name as a fixed prefix plus procName, e.g. "Load" gives
 * IAR_MHRS_2022_Load.
 */
namespace LORLANIX.WinRecs
{
    internal static class cGetStoredProcedureNameIAR_MHRS
    {
        public static string Execute(string procName, string batchYear)
        {
            return "IAR_MHRS_2022_" + procName;
        }
    }
}
