/*
 * Warns that the institution reporting level does not match the chosen NACRS level, so the record
 * needs the right NACRS version; always returns true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cNACRSLevelNotMatch
    {
        public static bool Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "The institution reporting level code does not match the NACRS level selected. The record will have to be opened with the correct version of NACRS.");

            return true;
        }
    }
}
