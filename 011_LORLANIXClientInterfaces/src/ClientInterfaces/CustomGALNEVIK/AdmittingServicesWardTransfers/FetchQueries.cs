/*
 * Runs two read-only ad hoc queries through the shared data-access instance and passes each
 * returned row to a caller-supplied action instead of returning a table. One reads every
 * nursing-area interchange code with its site number. The other finds the application and record
 * IDs of a visit from its chart number, institution code and discharge date and time. Both build
 * plain SQL text with nolock table hints.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;

internal static class cFetchNurseAreaSitesGALNEVIK
{
    public static void Execute( Action<DataRow> action )
    {
        IDataAccess dataAccess = cDataAccess.GetInstance();
        dataAccess.ExecuteQuery( Command(), action );
    }
    private static ICommand Command()
    {
        // Each row has the interchange code in column 0 and the site number in column 1, so the
        // action must read them by position.
        return new cCommand( eCommandType.TextAdHocQuery, $"select i.InterchangeCode, l.SiteNumber from LU_GALNEVIK_NursingArea l with (nolock) inner join LU_GALNEVIK_NursingArea_Interchange i with (nolock) on l.RecordID = i.RecordID"  );
    }
}

/// <summary>
/// Finds live, non-profile visit records by chart number, institution interchange code and exact
/// discharge date and time.
/// </summary>
internal static class cFetchTransferVisitGALNEVIK
{
    /// <summary>
    /// Every matching row goes to the action, and the rows are neither counted nor limited here.
    /// </summary>
    public static void Execute(cVisitTransferGALNEVIK visit,  Action<DataRow> action)
    {
        IDataAccess dataAccess = cDataAccess.GetInstance();
        ICommand command = Command( visit );
        dataAccess.ExecuteQuery( command, action );
    }
    private static ICommand Command(cVisitTransferGALNEVIK visit)
    {
        StringBuilder builder = new StringBuilder();
        // The LEFT JOIN still behaves like an inner join here, because the WHERE conditions on v
        // drop rows that have no visit.
        builder.Append(
            "select r.AppID, r.RecordID from VH_Record r with (nolock) LEFT JOIN VH_Visit v with (nolock) ON r.RecordID = v.RecordID where isnull(r.IsDelete, 0) = 0 and " +
            " isnull(r.IsProfile, 0) = 0 and r.PatientID in (select c.RecordID from CPI_Record c with (nolock) where c.ChartNumber = " );
        builder.Append( cCommonMethods.FormatVarchar( visit.ChartNumber ));
        builder.Append(") and v.InstitutionNumber in (select l.RecordID from INST_LookUp l with (nolock) inner join INST_Interchange i with (nolock) on l.RecordID = i.RecordID where i.InterchangeCode = " );
        builder.Append(cCommonMethods.FormatVarchar(visit.InstitutionNumber));
        builder.Append(") and v.DischargeDate = ");
        builder.Append(cCommonMethods.FormatVarchar(visit.DischargeDate));
        builder.Append(" and v.DischargeTime = " );
        builder.Append(cCommonMethods.FormatVarchar(visit.DischargeTime));
        // Column 0 is AppID and column 1 is RecordID, and SetRecordInfo reads them by that
        // position.
        return new cCommand( eCommandType.TextAdHocQuery, builder.ToString() );
    }
}
