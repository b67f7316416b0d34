/*
 * Finds the admitting service lookup rows reached through an interchange code that are valid on
 * the search date. Hospital and region filtering is added only when a link is given. Execute
 * builds the text statement with Command and runs it on the shared cDataAccess instance. The
 * hospital/region clause itself comes from cGet_Lookup_HospitalRegionOption.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cFetchGALNEVIK_Lookup_AdmittingArea
{
    public static DataSet Execute(string SearchValue, string SearchDate, long HospitalLink, long RegionLink)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(SearchValue, SearchDate, HospitalLink,
            RegionLink));
    }

    private static ICommand Command(string SearchValue, string SearchDate, long HospitalLink, long RegionLink)
    {
        StringBuilder CommandSQL = new();

        CommandSQL.Append(
            " select l.RecordID, l.UserDescription, isnull(l.PatientService, 0), l.UserCode ");
        CommandSQL.Append(
            " from dbo.LU_GALNEVIK_AdmittingService l with (nolock) inner join dbo.LU_GALNEVIK_AdmittingService_Interchange x with (nolock) on l.RecordID = x.RecordID ");
        // The h and r aliases exist only when the matching link is positive. The clause from
        // cGet_Lookup_HospitalRegionOption is appended only when at least one link is positive, so
        // a zero link leaves the query unfiltered by that table.
        if (HospitalLink > 0)
            CommandSQL.Append(
                " left join dbo.LU_GALNEVIK_AdmittingService_HospitalLink h with (nolock) on l.RecordID = h.RecordID ");
        if (RegionLink > 0)
            CommandSQL.Append(
                " left join dbo.LU_GALNEVIK_AdmittingService_RegionLink r with (nolock) on l.RecordID = r.RecordID ");
        CommandSQL.Append(" where x.InterchangeCode = ");
        CommandSQL.Append(SearchValue.FormatVarchar());
        CommandSQL.Append(" and ");
        CommandSQL.Append(SearchDate.FormatVarchar());
        // SearchDate is compared as a formatted literal against the validity range. Both ends are
        // inclusive, because SQL "between" includes them.
        CommandSQL.Append(" between ValidFrom and ValidTo ");

        if (HospitalLink > 0 || RegionLink > 0) CommandSQL.Append(cGet_Lookup_HospitalRegionOption.Execute(HospitalLink, RegionLink, true));
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
