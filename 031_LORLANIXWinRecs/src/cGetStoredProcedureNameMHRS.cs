/*
 * Picks the year-versioned MHRS stored procedure name from the batch year.
 */
namespace LORLANIX.WinRecs
{
    internal static class cGetStoredProcedureNameMHRS
    {
        public static string Execute(string procName, string batchYear)
        {
            switch (batchYear)
            {
                case "2022":
                case "2023":
                    return "MHRS_2022_" + procName;
                case "2024":
                case "2025":
                    return "MHRS_2024_" + procName;
                // Every unlisted year falls here, including earlier years and null. So 2025 maps
                // to MHRS_2024_, but 2027 maps to MHRS_2026_.
                default:
                    return "MHRS_2026_" + procName;//"2026"
            }
        }
    }
}
