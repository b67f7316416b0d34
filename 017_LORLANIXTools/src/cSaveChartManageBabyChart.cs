/*
 * Rewrites every baby chart entry that holds the source chart number so it holds the target
 * number, as one SQL update run through the shared data access instance. The join to CPI_Record
 * supplies the record ID, region and hospital used to limit which entries change.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.Tools;

/// <summary>Changes the baby chart number for all records that match a specific baby chart number.</summary>
internal static class cSaveChartManageBabyChart
{
    public static void Execute(cChartManage chartManage, long regionalLink, long hospitalLink) =>
        cDataAccess.GetInstance().ExecuteStatement(Command(chartManage, regionalLink, hospitalLink));

    private static ICommand Command(cChartManage chartManage, long regionalLink, long hospitalLink)
    {
        var result = new StringBuilder();
        result.Append(" update CPI_BabyCharts set BabyChart = ");
        result.Append(chartManage.TargetID);
        result.Append(" from CPI_BabyCharts b inner join CPI_Record c on b.RecordID = c.RecordID ");
        result.Append(" where BabyChart = ");
        result.Append(chartManage.SourceID);
        // Rows whose record ID equals the source ID are left unchanged.
        result.Append(" and c.[RecordID] <> ");
        result.Append(chartManage.SourceID);
        // A link of 0 turns its filter off: with regionalLink 0 the clause reads "RegionID in (0,
        // 0) or 0= 0", true for every row, while with 5 it keeps rows whose RegionID is null, 5 or
        // 0.
        result.Append(" and (RegionID is null or RegionID in (");
        result.Append(regionalLink);
        result.Append(", 0) or ");
        result.Append(regionalLink);
        result.Append("= 0) and (HospitalID is null or HospitalID in (");
        result.Append(hospitalLink);
        result.Append(", 0) or ");
        result.Append(hospitalLink);
        result.Append("= 0)");
        return new cCommand(eCommandType.TextStatement, result.ToString(), "");
    }
}
