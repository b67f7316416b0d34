/*
 * Deletes stored record data from every VH_ and VALREFEN_ table keyed by RecordID. When the record
 * ID differs from the link ID, only that record is removed and a current record is then reassigned
 * within the link. When the two are equal, every record with that link ID and AppType 100000 is
 * removed in one batch. Both paths list the same tables, so a new table must be added to
 * PurgeSingle and to PurgeAll.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cPurgeVALREFEN
    {
        public static void Execute(long recordID, long linkID)
        {
            // Equal IDs select the whole-link purge. Record 500 with link 500 removes every record
            // linked to 500, while record 512 with link 500 removes only 512.
            if (recordID != linkID)
                PurgeSingle(recordID, linkID);
            else
                PurgeAll(linkID);
        }

        /// <summary>
        /// Deletes run one statement per table in the order listed, the VH_ tables first with
        /// VH_Record last among them, then the VALREFEN_ tables.
        /// </summary>
        private static void PurgeSingle(long recordID, long linkID)
        {
            IDataAccess db = cDataAccess.GetInstance();

            db.ExecuteStatement(Command("VH_Profile", recordID));
            db.ExecuteStatement(Command("VH_Demographic", recordID));
            db.ExecuteStatement(Command("VH_Visit", recordID));
            db.ExecuteStatement(Command("VH_Status", recordID));
            db.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            db.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            db.ExecuteStatement(Command("VH_Record", recordID));

            db.ExecuteStatement(Command("VALREFEN_Activity", recordID));
            db.ExecuteStatement(Command("VALREFEN_Administrative", recordID));
            db.ExecuteStatement(Command("VALREFEN_Ancillary", recordID));
            db.ExecuteStatement(Command("VALREFEN_BasicOption", recordID));
            db.ExecuteStatement(Command("VALREFEN_ClientInfo", recordID));
            db.ExecuteStatement(Command("VALREFEN_Demographic", recordID));
            db.ExecuteStatement(Command("VALREFEN_Diagnosis", recordID));
            db.ExecuteStatement(Command("VALREFEN_FIM_RPG", recordID));
            db.ExecuteStatement(Command("VALREFEN_FollowUpAssess", recordID));
            db.ExecuteStatement(Command("VALREFEN_Health", recordID));
            db.ExecuteStatement(Command("VALREFEN_Intervention", recordID));
            db.ExecuteStatement(Command("VALREFEN_Project", recordID));
            db.ExecuteStatement(Command("VALREFEN_Provider", recordID));
            db.ExecuteStatement(Command("VALREFEN_RecordNotes", recordID));
            db.ExecuteStatement(Command("VALREFEN_Rehabilitation", recordID));
            db.ExecuteStatement(Command("VALREFEN_ServiceInterupt", recordID));
            db.ExecuteStatement(Command("VALREFEN_Therapy", recordID));
            db.ExecuteStatement(Command("VALREFEN_UserDefinedLookUps", recordID));
            db.ExecuteStatement(Command("VALREFEN_UserDefinedNurseArea", recordID));
            db.ExecuteStatement(Command("VALREFEN_UserDefinedSet1", recordID));
            db.ExecuteStatement(Command("VALREFEN_UserDefinedSet2", recordID));
            db.ExecuteStatement(Command("VALREFEN_UserDefinedSet3", recordID));
            db.ExecuteStatement(Command("VALREFEN_UserDefinedSet4", recordID));
            db.ExecuteStatement(Command("VALREFEN_UserDefinedSet5", recordID));

            // This runs after the deletes so that, if the removed record carried the current flag,
            // another record of the link receives it.
            db.ExecuteStatement(CommandResetIsCurrent(linkID));
        }

        /// <summary>
        /// Builds one T-SQL batch that walks the link's record IDs with a cursor and runs the same
        /// deletes for each, so the whole purge is a single call to ExecuteStatement.
        /// </summary>
        private static void PurgeAll(long linkID)
        {
            IDataAccess db = cDataAccess.GetInstance();
            StringBuilder batch = new StringBuilder();

            batch.AppendLine("declare @recordID int ");
            batch.AppendLine("declare cur_purge cursor for ");
            // The cursor selects only AppType 100000 records of the link, and order by recordid
            // desc deletes higher IDs first.
            batch.AppendLine($"    select recordid from vh_record where linkID = {linkID} and AppType = 100000 order by recordid desc");
            batch.AppendLine("open cur_purge");
            batch.AppendLine("fetch next from cur_purge into @recordID ");
            // @@fetch_status is 0 after each successful fetch. The fetch at the loop's end
            // advances to the next ID and ends the loop once the rows run out.
            batch.AppendLine("while(@@fetch_status = 0)");
            batch.AppendLine("begin");

            batch.AppendLine("    delete from VH_Profile where RecordID = @recordID");
            batch.AppendLine("    delete from VH_Demographic where RecordID = @recordID");
            batch.AppendLine("    delete from VH_Visit where RecordID = @recordID");
            batch.AppendLine("    delete from VH_Status where RecordID = @recordID");
            batch.AppendLine("    delete from VH_FileCreateHistory where RecordID = @recordID");
            batch.AppendLine("    delete from VH_InterchangeHistory where RecordID = @recordID");
            batch.AppendLine("    delete from VH_Record where RecordID = @recordID");

            batch.AppendLine("    delete from VALREFEN_Activity where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Administrative where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Ancillary where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_BasicOption where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_ClientInfo where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Demographic where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Diagnosis where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_FIM_RPG where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_FollowUpAssess where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Health where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Intervention where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Project where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Provider where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_RecordNotes where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Rehabilitation where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_ServiceInterupt where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_Therapy where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_UserDefinedLookUps where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_UserDefinedNurseArea where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_UserDefinedSet1 where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_UserDefinedSet2 where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_UserDefinedSet3 where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_UserDefinedSet4 where RecordID = @recordID");
            batch.AppendLine("    delete from VALREFEN_UserDefinedSet5 where RecordID = @recordID");

            batch.AppendLine("    fetch next from cur_purge into @recordID ");
            batch.AppendLine("end");
            batch.AppendLine("close cur_purge");
            // deallocate releases the cursor and its name after the loop.
            batch.AppendLine("deallocate cur_purge");

            // No is-current reset follows, because the batch removes every AppType 100000 record
            // of the link, which is the same set the reset chooses from.
            db.ExecuteStatement(new cCommand(eCommandType.TextStatement, batch.ToString()));
        }

        /// <summary>
        /// Builds "delete &lt;table&gt; where RecordID = &lt;id&gt;". The table name comes only
        /// from the literals in PurgeSingle, and the ID is a long written as digits.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder query = new StringBuilder();
            query.Append(" delete ");
            query.Append(tableName);
            query.Append(" where RecordID = ");
            query.Append(recordID);

            return new cCommand(eCommandType.TextStatement, query.ToString());
        }

        /// <summary>
        /// Flags one record of the link as current, but only when none of its AppType 100000
        /// records is already flagged. The choice is the highest usercode, and among equal
        /// usercodes the highest recordid.
        /// </summary>
        private static ICommand CommandResetIsCurrent(long linkID)
        {
            StringBuilder query = new StringBuilder();

            // Example: link 500 left with 501 and 502, both at usercode 3 and neither current,
            // makes 502 current. If 501 were already current, nothing changes.
            query.AppendLine($" if not exists (select * from VH_Record where LinkID = {linkID} and AppType = 100000 and iscurrent = 1) ");
            query.AppendLine("Update v set iscurrent = 1 from VH_Record v inner join ");
            query.AppendLine($" (select top 1 * from VH_Record where LinkID = {linkID} and AppType = 100000 order by usercode desc, recordid desc) x on v.recordid = x.recordid");

            return new cCommand(eCommandType.TextStatement, query.ToString());
        }
    }
}
