/*
 * Turns a search result into merge banner text: only Central Patient Index records are looked up,
 * and a found chart number becomes " ** MERGED ** (with Chart: N)", otherwise an empty string.
 */
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using Instance = LORLANIX.DataAccess.cDataAccess;
namespace LORLANIX.WinRecs 
{
    internal static class cGetMergeChartText
    {
        public static string Execute(eModuleID moduleID, long recordID)
        {
            string resultsText = "";
            if (moduleID == eModuleID.CentralPatientIndex)
            {
                resultsText = cGetMergeChart_CPI.Execute(recordID);
            }
            if (resultsText.Length > 0)
            {
                return " ** MERGED ** (with Chart: " + resultsText + ")";
            }
            return "";
        }
    }
}
