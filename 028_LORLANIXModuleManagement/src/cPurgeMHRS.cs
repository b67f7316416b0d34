/*
 * Removes MHRS records from the database, either one record or every record that shares a link ID.
 * Execute picks the path by comparing the two IDs. PurgeSingle sends one parameterized delete per
 * table through the data-access instance, then runs a step that may mark a remaining record of the
 * link as current. PurgeAll sends a single batch whose cursor walks the link's records and deletes
 * each one from the same tables. Both paths name the same tables in the same order, so a table
 * added to one list also needs adding to the other.
 */
using System;
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds no fields. Each purge gets its data-access object from cDataAccess.GetInstance when it
    /// runs, so nothing carries over between calls.
    /// </summary>
    public static class cPurgeMHRS
    {
        /// <summary>
        /// Equal IDs are the signal to purge the whole link. For example, Execute(57, 12) removes
        /// only record 57 and then checks link 12 for a current record, while Execute(12, 12)
        /// removes every record that the batch's cursor finds with LinkID 12.
        /// </summary>
        public static void Execute(Int64 recordID, Int64 linkID)
        {
            // purge one MHRS (recordID <> linkID)
            if (recordID != linkID)
            {
                PurgeSingle(recordID, linkID);
                // Returning here keeps a single-record purge from falling through into PurgeAll.
                return;
            }
            // OR all (recordID = linkID)
            PurgeAll(linkID);
        }

        /// <summary>
        /// Deletes one record table by table, with each delete sent as its own statement built by
        /// Command. The VH tables go first, with VH_Record last among them, then the MHRS tables.
        /// linkID is used only by the closing current-flag step.
        /// </summary>
        private static void PurgeSingle(Int64 recordID, Int64 linkID)
        {
            // create dataaccess object
            IDataAccess dao = cDataAccess.GetInstance();
            // delete vh tables
            dao.ExecuteStatement(Command("VH_Profile", recordID));
            dao.ExecuteStatement(Command("VH_Demographic", recordID));
            dao.ExecuteStatement(Command("VH_Visit", recordID));
            dao.ExecuteStatement(Command("VH_Status", recordID));
            dao.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dao.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            dao.ExecuteStatement(Command("VH_Record", recordID));
            // delete mhrs tables
            dao.ExecuteStatement(Command("MHRS_Abstract", recordID));
            dao.ExecuteStatement(Command("MHRS_Ancillary", recordID));
            dao.ExecuteStatement(Command("MHRS_BasicOption", recordID));
            dao.ExecuteStatement(Command("MHRS_Diagnosis", recordID));
            dao.ExecuteStatement(Command("MHRS_DSM4I", recordID));
            dao.ExecuteStatement(Command("MHRS_DSM4II", recordID));
            dao.ExecuteStatement(Command("MHRS_DSM5", recordID));
            dao.ExecuteStatement(Command("MHRS_Intervention", recordID));
            dao.ExecuteStatement(Command("MHRS_Legacy", recordID));
            dao.ExecuteStatement(Command("MHRS_Medication", recordID));
            dao.ExecuteStatement(Command("MHRS_MedicationDeleted", recordID));
            dao.ExecuteStatement(Command("MHRS_Project", recordID));
            dao.ExecuteStatement(Command("MHRS_Provider", recordID));
            dao.ExecuteStatement(Command("MHRS_RecordNotes", recordID));
            dao.ExecuteStatement(Command("MHRS_SecA", recordID));
            dao.ExecuteStatement(Command("MHRS_SecAA", recordID));
            dao.ExecuteStatement(Command("MHRS_SecB", recordID));
            dao.ExecuteStatement(Command("MHRS_SecBB", recordID));
            dao.ExecuteStatement(Command("MHRS_SecC", recordID));
            dao.ExecuteStatement(Command("MHRS_SecCC", recordID));
            dao.ExecuteStatement(Command("MHRS_SecD", recordID));
            dao.ExecuteStatement(Command("MHRS_SecDD", recordID));
            dao.ExecuteStatement(Command("MHRS_SecE", recordID));
            dao.ExecuteStatement(Command("MHRS_SecF", recordID));
            dao.ExecuteStatement(Command("MHRS_SecG", recordID));
            dao.ExecuteStatement(Command("MHRS_SecH", recordID));
            dao.ExecuteStatement(Command("MHRS_SecI", recordID));
            dao.ExecuteStatement(Command("MHRS_SecJ", recordID));
            dao.ExecuteStatement(Command("MHRS_SecK", recordID));
            dao.ExecuteStatement(Command("MHRS_SecL", recordID));
            dao.ExecuteStatement(Command("MHRS_SecM", recordID));
            dao.ExecuteStatement(Command("MHRS_SecN", recordID));
            dao.ExecuteStatement(Command("MHRS_SecO", recordID));
            dao.ExecuteStatement(Command("MHRS_SecP", recordID));
            dao.ExecuteStatement(Command("MHRS_SecQ", recordID));
            dao.ExecuteStatement(Command("MHRS_SecR", recordID));
            dao.ExecuteStatement(Command("MHRS_SecS", recordID));
            dao.ExecuteStatement(Command("MHRS_SecT", recordID));
            dao.ExecuteStatement(Command("MHRS_ServiceInterupt", recordID));
            dao.ExecuteStatement(Command("MHRS_UserDefinedLookUps", recordID));
            dao.ExecuteStatement(Command("MHRS_UserDefinedNurseArea", recordID));
            dao.ExecuteStatement(Command("MHRS_UserDefinedSet1", recordID));
            dao.ExecuteStatement(Command("MHRS_UserDefinedSet2", recordID));
            dao.ExecuteStatement(Command("MHRS_UserDefinedSet3", recordID));
            dao.ExecuteStatement(Command("MHRS_UserDefinedSet4", recordID));
            dao.ExecuteStatement(Command("MHRS_UserDefinedSet5", recordID));
            // Runs after every delete, so the purged record is already gone from VH_Record when a
            // replacement current record is chosen. If the purged record held the flag, another
            // AppType 300000 record of the same link takes it.
            dao.ExecuteStatement(CommandResetIsCurrent(linkID));
        }

        private static void PurgeAll(Int64 linkID)
        {
            // create dataaccess object
            IDataAccess dao = cDataAccess.GetInstance();
            // write command
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("declare @recordID int ");
            sb.AppendLine("declare cur_purge cursor for ");
            // Only rows with this link ID and AppType 300000 are visited, highest RecordID first.
            // There is no RecordID filter, so a record whose RecordID equals the link ID is purged
            // too if it matches.
            sb.AppendLine("    select recordid from vh_record where linkID = @linkID and AppType = 300000 order by recordid desc");
            sb.AppendLine("open cur_purge");
            sb.AppendLine("fetch next from cur_purge into @recordID ");
            // @@fetch_status stays 0 while a fetch returns a row, so the loop ends after the last
            // record. An empty result set skips the body and deletes nothing.
            sb.AppendLine("while(@@fetch_status = 0)");
            sb.AppendLine("begin");
            sb.AppendLine("    delete from VH_Profile where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Demographic where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Visit where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Status where RecordID = @recordID");
            sb.AppendLine("    delete from VH_FileCreateHistory where RecordID = @recordID");
            sb.AppendLine("    delete from VH_InterchangeHistory where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Record where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Abstract where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Ancillary where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_BasicOption where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Diagnosis where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_DSM4I where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_DSM4II where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_DSM5 where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Intervention where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Legacy where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Medication where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_MedicationDeleted where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Project where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_Provider where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_RecordNotes where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecA where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecAA where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecB where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecBB where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecC where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecCC where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecD where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecDD where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecE where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecF where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecG where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecH where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecI where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecJ where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecK where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecL where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecM where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecN where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecO where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecP where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecQ where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecR where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecS where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_SecT where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_ServiceInterupt where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_UserDefinedLookUps where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_UserDefinedNurseArea where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_UserDefinedSet1 where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_UserDefinedSet2 where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_UserDefinedSet3 where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_UserDefinedSet4 where RecordID = @recordID");
            sb.AppendLine("    delete from MHRS_UserDefinedSet5 where RecordID = @recordID");
            // Fetching at the end of the body moves on to the next record; without it
            // @@fetch_status would stay 0 and the loop would keep deleting the same record.
            sb.AppendLine("    fetch next from cur_purge into @recordID ");
            sb.AppendLine("end");
            // Closing and deallocating releases the cursor once the loop has finished.
            sb.AppendLine("close cur_purge");
            sb.AppendLine("deallocate cur_purge");
            // No IsCurrent step follows here, because the loop targets the same AppType 300000
            // records of the link that the IsCurrent step would choose among.
            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString());
            cmd.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, linkID));
            // execute
            dao.ExecuteStatement(cmd);
        }

        private static ICommand Command(string tableName, Int64 recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append("@recordID");
            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString());
            cmd.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return cmd;
        }

        /// <summary>
        /// Leaves VH_Record alone while the link still has an AppType 300000 record with iscurrent
        /// = 1. Otherwise it sets iscurrent on the one row the top 1 subquery picks, ordered by
        /// usercode descending, then recordid descending. Example: with remaining records 10
        /// (usercode 5), 11 (usercode 5) and 12 (usercode 3) and none current, record 11 is chosen.
        /// With no records left, the join matches nothing and no row changes.
        /// </summary>
        private static ICommand CommandResetIsCurrent(long linkID)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" if not exists (select * from VH_Record where LinkID = @lID and AppType = 300000 and iscurrent = 1) ");
            sb.AppendLine("Update v set iscurrent = 1 from VH_Record v inner join ");
            sb.AppendLine(" (select top 1 * from VH_Record where LinkID = @lID and AppType = 300000 order by usercode desc, recordid desc) x on v.recordid = x.recordid");
            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString());
            // @lID is used both in the exists test and in the subquery, so one parameter serves
            // both.
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            return cmd;
        }
    }
}
