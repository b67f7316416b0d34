/*
 * Reads every surgical episode of one record from the DAD or the SDS table, listing the 23 columns
 * in a fixed order. Execute builds the statement with Command and runs it through the shared
 * cDataAccess instance. Null columns are replaced with defaults, so callers never see DBNull in
 * the wrapped columns.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cFetchGALNEVIK_OR_Episode
{
    public static DataSet Execute(bool isDAD, long recordID)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(isDAD, recordID));
    }

    private static ICommand Command(bool isDAD, long recordID)
    {
        //---------------------------------------------------
        // Must return the following:
        // 1 RecordID
        // 2 ORURN
        // 3 OREpisode
        // 4 ORStartDate --
        // 5 ORStartTime --
        // 6 OREndDate --
        // 7 OREndTime --
        // 8 ORDuration --
        // 9 ORLocation
        // 10 ORAnesthetist
        // 11 ORAnestheticTechnique
        // 12 ORBCDiagnosisCode
        // 13 ORPCATSDiagnosisCode
        // 14 ORType --
        // 15 ORPreopASA --
        // 16 ORPriority --
        // 17 ORSurgeryOutcome --
        // 18 OROHSNumber --
        // 19 ORScheduledDate
        // 20 ORScheduledTime
        // 21 ORCancelDate
        // 22 ORCancelTime
        // 23 ORCancelReason
        //---------------------------------------------------
        StringBuilder CommandSQL = new();

        // RecordID and ORURN are selected without an isnull wrapper, unlike the other columns.
        CommandSQL.Append(" select RecordID, ORURN, ");
        // OREpisode defaults to 0 because it is numeric. The remaining wrapped columns default to
        // an empty string.
        CommandSQL.Append(" OREpisode = isnull(OREpisode, 0), ");
        // Start and end dates and times come back as '' when null, so rows without them are still
        // returned.
        CommandSQL.Append(" ORStartDate = isnull(ORStartDate, ''), ");
        CommandSQL.Append(" ORStartTime = isnull(ORStartTime, ''), ");
        CommandSQL.Append(" OREndDate = isnull(OREndDate, ''), ");
        CommandSQL.Append(" OREndTime = isnull(OREndTime, ''), ");
        CommandSQL.Append(" ORDuration = isnull(ORDuration, ''), ");
        CommandSQL.Append(" ORLocation = isnull(ORLocation, ''), ");
        CommandSQL.Append(" ORAnesthetist = isnull(ORAnesthetist, ''), ");
        CommandSQL.Append(" ORAnestheticTechnique = isnull(ORAnestheticTechnique, ''), ");
        CommandSQL.Append(" ORBCDiagnosisCode = isnull(ORBCDiagnosisCode, ''), ");
        CommandSQL.Append(" ORPCATSDiagnosisCode = isnull(ORPCATSDiagnosisCode, ''), ");
        CommandSQL.Append(" ORType = isnull(ORType, ''), ");
        CommandSQL.Append(" ORPreopASA = isnull(ORPreopASA, ''), ");
        CommandSQL.Append(" ORPriority = isnull(ORPriority, ''), ");
        CommandSQL.Append(" ORSurgeryOutcome = isnull(ORSurgeryOutcome, ''), ");
        CommandSQL.Append(" OROHSNumber = isnull(OROHSNumber, ''), ");
        CommandSQL.Append(" ORScheduledDate = isnull(ORScheduledDate, ''), ");
        CommandSQL.Append(" ORScheduledTime = isnull(ORScheduledTime, ''), ");
        CommandSQL.Append(" ORCancelDate = isnull(ORCancelDate, ''), ");
        CommandSQL.Append(" ORCancelTime = isnull(ORCancelTime, ''), ");
        // The last column has no trailing comma because the from clause follows directly.
        CommandSQL.Append(" ORCancelReason = isnull(ORCancelReason, '') ");
        CommandSQL.Append(" from dbo.");
        // isDAD chooses between the DAD and SDS surgical episode tables. The suffix is appended
        // after this prefix.
        if (isDAD)
            CommandSQL.Append("DAD");
        else
            CommandSQL.Append("SDS");
        CommandSQL.Append("_GALNEVIK_SurgicalEpisode with (nolock) ");
        CommandSQL.Append(" where RecordID = ");
        // The record id is a long and is appended unquoted.
        CommandSQL.Append(recordID);
        // Rows are ordered by episode number, then by start date and end date. This keeps all rows
        // of one episode together.
        CommandSQL.Append(" order by OREpisode, ORStartDate, OREndDate ");
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
