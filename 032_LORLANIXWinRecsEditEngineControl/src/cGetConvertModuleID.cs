using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Returns the converted module ID.
    /// </summary>
    internal static class cGetConvertModuleID
    {

        /// <summary>
        /// Returns the converted module ID.
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <returns>The converted module ID.</returns>
        public static string Execute(eModuleID moduleID)
        {
            // Maps a module to the AppID text placed into the SQL queries. For example, WinTAB
            // becomes "202".
            switch (moduleID)
            {
                case eModuleID.WinSAR:
                    return "200";
                case eModuleID.StreamerUtility:
                    return "201";
                case eModuleID.WinTAB:
                    return "202";
                case eModuleID.WinAbstractor:
                    return "401";
                default:
                    // Unmapped modules, None included, give "". Callers treat an empty string as
                    // no mapping.
                    return "";
            }
        }
    }
}
