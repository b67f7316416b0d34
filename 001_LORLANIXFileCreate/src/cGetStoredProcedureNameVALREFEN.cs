/*
 * Execute ignores batchYear and always appends the same fixed literal suffix to procName.
 */
namespace LORLANIX.FileCreate
{
    internal static class cGetStoredProcedureNameVALREFEN
    {
        public static string Execute(string procName, string batchYear)
        {
            return procName + "2019";
        }
    }
}
