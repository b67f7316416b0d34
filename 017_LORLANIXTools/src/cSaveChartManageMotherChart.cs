/*
 * Moves every record's mother chart number from the source number to the target number with a
 * single SQL update, built as text and run through the shared data access instance. The update is
 * limited by region and hospital in the same way as the baby chart update.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.Tools;

/// <summary>Changes the mother chart number for all records that match a specific mother chart number.</summary>
internal static class cSaveChartManageMotherChart
{
    public static void Execute(cChartManage chartManage, long regionalLink, long hospitalLink) =>
        cDataAccess.GetInstance().ExecuteStatement(Command(chartManage, regionalLink, hospitalLink));

    private static ICommand Command(cChartManage chartManage, long regionalLink, long hospitalLink)
    {
        var result = new StringBuilder();
        result.Append(" update CPI_Record set [MothersChart] = ");
        result.Append(chartManage.TargetID);
        result.Append(" where [MothersChart] = ");
        result.Append(chartManage.SourceID);
        // The record whose RecordID equals the source ID keeps its mother chart number.
        result.Append(" and [RecordID] <> ");
        result.Append(chartManage.SourceID);
        result.Append(" and (RegionID is null or RegionID in (");
        result.Append(regionalLink);
        result.Append(", 0) or ");
        result.Append(regionalLink);
        // With hospitalLink 0 the clause "0= 0" is true, so every hospital qualifies; otherwise
        // only rows whose HospitalID is null, 0 or the given link are updated.
        result.Append("= 0) and (HospitalID is null or HospitalID in (");
        result.Append(hospitalLink);
        result.Append(", 0) or ");
        result.Append(hospitalLink);
        result.Append("= 0)");
        return new cCommand(eCommandType.TextStatement, result.ToString(), "");
    }
}
