/*
 * Reads all nursing area occurrences of one record from either the DAD or the SDS table, ordered
 * by occurrence. Execute builds the statement with Command and runs it through the shared
 * cDataAccess instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cFetchGALNEVIK_NursingArea
{
    public static DataSet Execute(bool isDAD, long recordID)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(isDAD, recordID));
    }

    private static ICommand Command(bool isDAD, long recordID)
    {
        //---------------------------------------------------
        // Must return the following:
        // 1 RecordID --
        // 2 Occurrence --
        // 3 Move --
        // 4 InDate --
        // 5 InTime --
        // 6 OutDate --
        // 7 OutTime --
        // 8 TransferDuration
        // 9 SCUNumber --
        // 10 NursingArea -
        // 11 Inpatient
        // 12 Room
        // 13 Bed
        //---------------------------------------------------
        StringBuilder CommandSQL = new();

        CommandSQL.Append("select RecordID, Occurrence, Move, ");
        // Dates, times, durations and the text fields come back as empty strings instead of
        // DBNull, and SCUNumber comes back as 0.
        CommandSQL.Append("InDate = isnull(InDate, ''), ");
        CommandSQL.Append("InTime = isnull(InTime, ''), ");
        CommandSQL.Append("OutDate = isnull(OutDate, ''), ");
        CommandSQL.Append("OutTime = isnull( OutTime, ''), ");
        CommandSQL.Append("isnull(TransferDuration, ''), ");
        CommandSQL.Append("isnull(SCUNumber, 0), isnull(NursingArea, ''), isnull(Inpatient, ''), isnull(Room, ''), isnull(Bed, '') from  dbo.");
        // isDAD picks the DAD_ or SDS_ table prefix. Both tables are read with the same column
        // list.
        if (isDAD)
            CommandSQL.Append("DAD_");
        else
            CommandSQL.Append("SDS_");
        CommandSQL.Append("GALNEVIK_NursingArea with (nolock) ");

        CommandSQL.Append(" where RecordID = ");
        // recordID is a long, so it is appended as a plain number with no quoting.
        CommandSQL.Append(recordID);
        // Ordering by Occurrence returns the rows in the sequence they were recorded for the
        // record.
        CommandSQL.Append(" order by Occurrence ");
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
