/*
 * Returns the nursing area lookup rows for an interchange code that are valid on the search date,
 * ordered so that specific rooms and beds come before catch-all entries. Optional hospital and
 * region joins are added for positive links. The hospital/region option text from
 * cGet_Lookup_HospitalRegionOption is followed by this query's own sort keys. Execute runs the
 * built statement on the shared cDataAccess instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cFetchGALNEVIK_Lookup_NursingArea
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
            " select l.RecordID, UserDescription, isnull(SCUNumber, 0), Room = isnull(Room, ''), Bed = isnull(bed, ''), UserCode ");
        CommandSQL.Append(
            " from dbo.LU_GALNEVIK_NursingArea l with (nolock) inner join dbo.LU_GALNEVIK_NursingArea_Interchange x with (nolock) on l.RecordID = x.RecordID ");
        if (HospitalLink > 0)
            CommandSQL.Append(
                " left join dbo.LU_GALNEVIK_NursingArea_HospitalLink h with (nolock) on l.RecordID = h.RecordID ");
        if (RegionLink > 0)
            CommandSQL.Append(
                " left join dbo.LU_GALNEVIK_NursingArea_RegionLink r with (nolock) on l.RecordID = r.RecordID ");
        CommandSQL.Append(" where x.InterchangeCode = ");
        CommandSQL.Append(SearchValue.FormatVarchar());
        CommandSQL.Append(" and ");
        CommandSQL.Append(SearchDate.FormatVarchar());
        CommandSQL.Append(" between ValidFrom and ValidTo ");
        // With a link, the option clause is followed by a comma and the room and bed sort keys, so
        // that clause must end in an open order-by list. Without a link, the order by is started
        // here instead.
        if (HospitalLink > 0 || RegionLink > 0)
        {
            CommandSQL.Append(cGet_Lookup_HospitalRegionOption.Execute(HospitalLink, RegionLink, true));
            CommandSQL.Append(", ");
        }
        else
        {
            CommandSQL.AppendLine(" order by ");
        }

        // Empty or 'All' rooms and beds sort as 'zzAll', which places them after specific values
        // such as '101' or 'B2'. A caller can then take the most specific match first.
        CommandSQL.Append(
            "(case when isnull(Room, '') in ('All', '') then 'zzAll' else Room end), (case when isnull(Bed, '') in ('All' ,'') then 'zzAll' else Bed end) ");
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
