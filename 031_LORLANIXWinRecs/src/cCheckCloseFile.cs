/*
 * Asks the user whether an empty batch period should still produce a closing file, with the
 * wording chosen by module type. It returns true only when the user answers Yes.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cCheckCloseFile.Execute"/>
    /// </remarks>
    internal static class cCheckCloseFile
    {
        public static bool Execute(cFileCreates fileCreates)
        {
            switch (fileCreates.ModuleType)
            {
                // DAD and IP_Statistics share one question about zero discharges, while SDS asks
                // about a period closure file instead.
                case eModuleType.DAD:
                case eModuleType.IP_Statistics:
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are zero discharges in the selected batch period. Would you like to create a No Separation File?") == eMessageResponse.Yes)
                    {
                        return true;
                    }

                    break;
                case eModuleType.SDS:
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are no records to submit for the selected period. Would you like to create a period closure file?") == eMessageResponse.Yes)
                    {
                        return true;
                    }

                    break;
            }

            // Any module type not listed shows no question and returns false, as does any answer
            // other than Yes.
            return false;
        }
    }
}
