/*
 * Fetches the OR procedure mapping rows for an interchange code that are valid on the search date,
 * together with their descriptive fields. Each row also carries the RecordID of the linked
 * intervention, but only when that intervention is valid on the same date. Hospital and region
 * link joins are added only for positive links, and the matching filter text comes from
 * cGet_Lookup_HospitalRegionOption. Execute builds the statement with Command and passes it to the
 * shared cDataAccess instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cFetchGALNEVIK_Lookup_HAProcedure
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
            " select l.RecordID, l.UserDescription, isnull(SPRProcCode, '') as SPRProcCode, isnull(SPRProcDescription, '') as SPRProcDescription, ");
        CommandSQL.Append(
            " isnull(CCICode, '') as CCICode, isnull(Attribute1, '') as Attribute1, isnull(CCISection, '') as CCISection, ");
        CommandSQL.Append(
            " isnull(CCIGroup, '') as CCIGroup, isnull(CCIIntervention, '') as CCIIntervention, isnull(CCIQualifier, '') as CCIQualifier, ");
        CommandSQL.Append(
            " isnull(Attribute2, '') as Attribute2, isnull(CCIDescription, '') as CCIDescription, isnull(Verified, '') as Verified, ");
        CommandSQL.Append(
            " isnull(AttributeStatus, '') as AttributeStatus, isnull(AttributeLocation, '') as AttributeLocation, ");
        CommandSQL.Append(
            " isnull(AttributeExtent, '') as AttributeExtent, isnull(SNOMEDConceptID, '') as SNOMEDConceptID, ");
        CommandSQL.Append(
            " isnull(SNOMEDDescID, '') as SNOMEDDescID, ");

        // CCI is the intervention's RecordID only when the search date lies in that intervention's
        // own validity range. Otherwise it is 0, including when no intervention matched the left
        // join. For example, an intervention valid until 2019 and searched in 2020 yields 0.
        CommandSQL.Append(
            $" (case when {SearchDate.FormatVarchar()} between t.ValidFrom and t.ValidTo then isnull(t.RecordID, 0) else 0 end) as CCI ");
        CommandSQL.Append(
            " from dbo.LU_GALNEVIK_OR_ProcedureMapping l with (nolock) inner join dbo.LU_GALNEVIK_OR_ProcedureMapping_Interchange x with (nolock) on l.RecordID = x.RecordID ");
        // A left join is used so that mapping rows with no intervention link are still returned.
        CommandSQL.Append(
            " left join dbo.ICD_Interventions10 t with (nolock) on l.CCI = t.RecordID ");

        // The h and r joins appear only for positive links. The appended option clause is the only
        // thing added for these cases.
        if (HospitalLink > 0)
            CommandSQL.Append(
                " left join dbo.LU_GALNEVIK_OR_ProcedureMapping_HospitalLink h with (nolock) on l.RecordID = h.RecordID ");
        if (RegionLink > 0)
            CommandSQL.Append(
                " left join dbo.LU_GALNEVIK_OR_ProcedureMapping_RegionLink r with (nolock) on l.RecordID = r.RecordID ");

        CommandSQL.Append(" where x.InterchangeCode = ");
        CommandSQL.Append(SearchValue.FormatVarchar());
        CommandSQL.Append(" and ");
        CommandSQL.Append(SearchDate.FormatVarchar());
        // ValidFrom and ValidTo are qualified with l here because t also has columns with these
        // names, as the CCI expression uses them.
        CommandSQL.Append(" between l.ValidFrom and l.ValidTo ");

        if (HospitalLink > 0 || RegionLink > 0) CommandSQL.Append(cGet_Lookup_HospitalRegionOption.Execute(HospitalLink, RegionLink, true));
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
