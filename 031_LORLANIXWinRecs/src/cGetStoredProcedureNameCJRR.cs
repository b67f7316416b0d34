namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The CJRR batch procedure name for a batch year (FC_CJRR_CIHI_InsertUpdateData). Declared
    /// nowhere; written from its caller after its siblings (cGetStoredProcedureNameDAD/NACRS/SDS/CCRS):
    /// every year gets the module's "_2022_" prefix (no CJRR procedure is named anywhere else).
    /// </summary>
    internal static class cGetStoredProcedureNameCJRR
    {
        public static string Execute(string procName, string batchYear)
        {
            return "CJRR_2022_" + procName;
        }
    }
}
