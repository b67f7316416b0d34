/*
 * Copies the selected activity rows into AUD_Purge and then deletes them from LOC_Activity in one
 * statement batch. Execute returns true on success and false on any exception.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace LORLANIX.WinRecs;

internal static class cLOC_PurgeActivity
{
    #region [** public methods **]
    internal static bool Execute(
        string recordIDs,
        long userID,
        string userName)
    {
        try {
            cDataAccess.GetInstance().ExecuteStatement(Command(recordIDs, userID, userName));
            return true;
        } catch {
            return false;
        }
    }

    #endregion [** public methods **]

    #region [** private methods **]
    private static ICommand Command(
        string recordIDs,
        long userID,
        string userName)
    {
        // Keeps only digits, commas, parentheses and spaces, so "(12, 15)" stays as is while
        // "(12;15)" becomes "(1215)". The caller must supply the surrounding parentheses because
        // the text is placed right after IN. A null input becomes empty.
        recordIDs = Regex.Replace(recordIDs ?? string.Empty, @"[^0-9,() ]", string.Empty);

        StringBuilder Query = new StringBuilder();
        Query.AppendLine("insert into[dbo].[AUD_Purge](ModuleType, AppID, RecordID, InstitutionNumber, ChartNumber, FullName, EncounterNumber, EncounterSequence, VisitDate, VisitTime, PurgeUserID, PurgeCoder, PurgeDate, PurgeTime)");
        Query.AppendLine("select 2060000, 2060000,l.RecordID, l.VolumeID, r.chartnumber, fullname = r.UserDescription, ");
        Query.AppendLine("EncounterNumber = v.volumenumber,  ");
        // A null userName throws here, inside Execute's try, so Execute returns false.
        Query.AppendLine($"EncounterSequence = t.UserCode, [DateOut], [TimeOut], {userID.ToString()} , '{userName.Replace("'", "''")}', getdate(), getdate() ");
        Query.AppendLine("from LOC_Activity l with (nolock) ");
        Query.AppendLine("inner join VOL_Record v with (nolock) on l.VolumeID = v.RecordID ");
        Query.AppendLine("inner join CPI_Record r with (nolock) on v.PatientID = r.RecordID ");
        Query.AppendLine("left join LU_LOC_Location t with (nolock) on l.Location = t.RecordID ");
        Query.AppendLine($"where l.RecordID in {recordIDs} ");
        // The delete comes after the insert so that the insert's select can still join the
        // activity rows before they are removed.
        Query.AppendLine($"Delete from dbo.LOC_Activity where RecordID in {recordIDs} ");

        return new cCommand(eCommandType.StoredProcedure, Query.ToString(), "");
    }
    #endregion [** private methods **]
}
