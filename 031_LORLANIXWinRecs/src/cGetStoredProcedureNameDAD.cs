/*
 * Prefixes procName with DAD_2022_ whatever the batch year, e.g. "Load" gives "DAD_2022_Load".
 */
namespace LORLANIX.WinRecs;

internal static class cGetStoredProcedureNameDAD
{
    public static string Execute(string procName, string batchYear)
    {
        return batchYear switch
        {
            "2022" => "DAD_2022_" + procName,
            _ => "DAD_2022_" + procName
        };
    }
}
