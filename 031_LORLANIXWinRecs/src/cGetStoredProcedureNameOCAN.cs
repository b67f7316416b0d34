/*
 * Puts OCAN_2022_ in front of procName, and batchYear is not used.
 */
namespace LORLANIX.WinRecs
{
    internal static class cGetStoredProcedureNameOCAN
    {
        public static string Execute(string procName, string batchYear)
        {
            return $"OCAN_2022_{procName}";
        }
    }
}
