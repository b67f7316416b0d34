/*
 * Builds a stored procedure name by prefixing procName with "NACRS_2022_" for any batch year, so
 * "Insert" becomes "NACRS_2022_Insert".
 */
namespace LORLANIX.WinRecs; 

/// <summary>
///     cGetStoredProcedureNameNACRS
/// </summary>
internal static class cGetStoredProcedureNameNACRS
{
    /// <summary>
    ///     Execute
    /// </summary>
    public static string Execute(string procName, string batchYear)
    {
        if (batchYear == "2022")
        {
            return "NACRS_2022_" + procName;
        }

        return "NACRS_2022_" + procName;
    }
}
