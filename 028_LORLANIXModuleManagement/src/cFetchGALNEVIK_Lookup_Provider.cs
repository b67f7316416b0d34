using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

/// <summary>
/// Looks up a provider by interchange code, valid on the search date.
/// </summary>
internal static class cFetchGALNEVIK_Lookup_Provider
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
            " select l.RecordID, UserDescription ");
        CommandSQL.Append(
            " from dbo.PRVDR_LookUp l with (nolock) ");
        if (HospitalLink > 0)
            CommandSQL.Append(
                " left join dbo.PRVDR_HospitalLink h with (nolock) on l.RecordID = h.RecordID ");
        if (RegionLink > 0)
            CommandSQL.Append(
                " left join dbo.PRVDR_RegionLink r with (nolock) on l.RecordID = r.RecordID ");
        // The subquery matches each provider once, however many interchange rows share the code.
        CommandSQL.Append(" where l.RecordID in (select RecordID from PRVDR_Interchange WHERE InterchangeCode = ");
        CommandSQL.Append(SearchValue.FormatVarchar());
        CommandSQL.Append(") and ");
        CommandSQL.Append(SearchDate.FormatVarchar());
        CommandSQL.Append(" between ValidFrom and ValidTo ");

        if (HospitalLink > 0 || RegionLink > 0) CommandSQL.Append(cGet_Lookup_HospitalRegionOption.Execute(HospitalLink, RegionLink, true));
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
