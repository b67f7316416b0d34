/*
 * Deletes the stored OCAN data of one record from each table keyed by RecordID, and then makes
 * sure the client link still has a current record. Execute passes both IDs to PurgeSingle, which
 * builds one delete command per table through Command and runs them in turn through the shared
 * data access instance. The last statement, from CommandResetIsCurrent, runs only after all
 * deletes, so the removed record can no longer be picked as current. PurgeAll builds a single
 * cursor batch that walks every record of a link instead.
 */
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    // Remove OCAN records
    // Recall a remaining record as current
    // This will run for only 1 module at the time
    public static class cPurgeOCAN
    {
        /// <summary>
        /// recordID selects the rows to delete; linkID is only used afterwards, to decide which
        /// client's records get a current one restored.
        /// </summary>
        public static void Execute(long recordID, long linkID)
        {
            PurgeSingle(recordID, linkID);
        }

        /// <summary>
        /// The table list below decides what gets purged; a table missing from it keeps its rows
        /// for this RecordID.
        /// </summary>
        private static void PurgeSingle(long recordID, long linkID)
        {
            // Each delete is sent as its own statement on this instance rather than as one batch.
            IDataAccess da = cDataAccess.GetInstance();
            da.ExecuteStatement(Command("VH_Profile", recordID));
            da.ExecuteStatement(Command("VH_Demographic", recordID));
            da.ExecuteStatement(Command("VH_Visit", recordID));
            da.ExecuteStatement(Command("VH_Status", recordID));
            da.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            da.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            // The VH_Record row goes before the OCAN_ tables are cleared; the later deletes still
            // match because they filter on RecordID alone, not through a join to VH_Record.
            da.ExecuteStatement(Command("VH_Record", recordID));
            da.ExecuteStatement(Command("OCAN_Accommodation", recordID));
            da.ExecuteStatement(Command("OCAN_AccommodationActions", recordID));
            da.ExecuteStatement(Command("OCAN_AccommodationLive", recordID));
            da.ExecuteStatement(Command("OCAN_Alcohol", recordID));
            da.ExecuteStatement(Command("OCAN_BasicEducation", recordID));
            da.ExecuteStatement(Command("OCAN_Benefits", recordID));
            da.ExecuteStatement(Command("OCAN_ChildCare", recordID));
            da.ExecuteStatement(Command("OCAN_Comments", recordID));
            da.ExecuteStatement(Command("OCAN_CommentsIssues", recordID));
            da.ExecuteStatement(Command("OCAN_Communication", recordID));
            da.ExecuteStatement(Command("OCAN_Company", recordID));
            da.ExecuteStatement(Command("OCAN_ConditionCategories", recordID));
            da.ExecuteStatement(Command("OCAN_ConditionDisability", recordID));
            da.ExecuteStatement(Command("OCAN_ConditionTreatment", recordID));
            da.ExecuteStatement(Command("OCAN_Consumer", recordID));
            da.ExecuteStatement(Command("OCAN_ConsumerCapacity", recordID));
            da.ExecuteStatement(Command("OCAN_ConsumerDiscrimination", recordID));
            da.ExecuteStatement(Command("OCAN_ConsumerImmigration", recordID));
            da.ExecuteStatement(Command("OCAN_ConsumerLegalIssue", recordID));
            da.ExecuteStatement(Command("OCAN_ConsumerLegalStatus", recordID));
            da.ExecuteStatement(Command("OCAN_ConsumerOther", recordID));
            da.ExecuteStatement(Command("OCAN_DaytimeActBarrier", recordID));
            da.ExecuteStatement(Command("OCAN_DaytimeActivities", recordID));
            da.ExecuteStatement(Command("OCAN_Demographic", recordID));
            da.ExecuteStatement(Command("OCAN_DemographicPhone", recordID));
            da.ExecuteStatement(Command("OCAN_DrugList", recordID));
            da.ExecuteStatement(Command("OCAN_Drugs", recordID));
            da.ExecuteStatement(Command("OCAN_FamilyDoctor", recordID));
            da.ExecuteStatement(Command("OCAN_Food", recordID));
            da.ExecuteStatement(Command("OCAN_Home", recordID));
            da.ExecuteStatement(Command("OCAN_IntimateRelationship", recordID));
            da.ExecuteStatement(Command("OCAN_MedicationList", recordID));
            da.ExecuteStatement(Command("OCAN_MISCode", recordID));
            da.ExecuteStatement(Command("OCAN_Money", recordID));
            da.ExecuteStatement(Command("OCAN_OtherAddiction", recordID));
            da.ExecuteStatement(Command("OCAN_OtherAddictionType", recordID));
            da.ExecuteStatement(Command("OCAN_OtherAgency", recordID));
            da.ExecuteStatement(Command("OCAN_OtherContact", recordID));
            da.ExecuteStatement(Command("OCAN_OtherDependants", recordID));
            da.ExecuteStatement(Command("OCAN_PhysicalHealth", recordID));
            da.ExecuteStatement(Command("OCAN_PsychiatricHistory", recordID));
            da.ExecuteStatement(Command("OCAN_PsychiatricSymptoms", recordID));
            da.ExecuteStatement(Command("OCAN_Psychiatrist", recordID));
            da.ExecuteStatement(Command("OCAN_PsychologicalDistress", recordID));
            da.ExecuteStatement(Command("OCAN_PsychoticSymptoms", recordID));
            da.ExecuteStatement(Command("OCAN_SafetyOthers", recordID));
            da.ExecuteStatement(Command("OCAN_SafetySelf", recordID));
            da.ExecuteStatement(Command("OCAN_SafetySelfRisks", recordID));
            da.ExecuteStatement(Command("OCAN_SelfCare", recordID));
            da.ExecuteStatement(Command("OCAN_SexualExpression", recordID));
            da.ExecuteStatement(Command("OCAN_SummaryActions", recordID));
            da.ExecuteStatement(Command("OCAN_SummaryReferrals", recordID));
            da.ExecuteStatement(Command("OCAN_SystemData", recordID));
            da.ExecuteStatement(Command("OCAN_Transport", recordID));
            da.ExecuteStatement(Command("OCAN_UserDefinedSet1", recordID));
            da.ExecuteStatement(Command("OCAN_UserDefinedSet2", recordID));
            da.ExecuteStatement(Command("OCAN_UserDefinedSet3", recordID));
            da.ExecuteStatement(Command("OCAN_UserDefinedSet4", recordID));
            da.ExecuteStatement(Command("OCAN_UserDefinedSet5", recordID));
            // This must stay last. It looks for a remaining current record under linkID, and if
            // the purged record had been the current one it is gone by now, so another record is
            // promoted.
            da.ExecuteStatement(CommandResetIsCurrent(linkID));
        }

        /// <summary>
        /// Builds the whole purge as one T-SQL batch so the server loops over the records itself.
        /// It clears the VH_ tables and the user-defined OCAN tables, but not the other OCAN_
        /// tables that PurgeSingle clears.
        /// </summary>
        private static void PurgeAll(long linkID)
        {
            IDataAccess da = cDataAccess.GetInstance();
            var sb = new StringBuilder();
            // Remove all matching records from the system
            sb.AppendLine("declare @recordID int ");
            // a. collect all parent records for the client
            sb.AppendLine("declare cur_purge cursor for ");
            // Only records of AppType 600000 for this link are collected, newest RecordID first;
            // linkID is a long, so the interpolated text is always a plain number.
            sb.AppendLine($"    select recordid from vh_record where linkID = {linkID} and AppType = 600000 order by recordid desc");
            // b. interate through the parents
            sb.AppendLine("open cur_purge");
            sb.AppendLine("fetch next from cur_purge into @recordID ");
            // @@FETCH_STATUS is 0 while the last fetch returned a row, so the loop ends after the
            // final record, or at once when the link has none.
            sb.AppendLine("while(@@fetch_status = 0)");
            sb.AppendLine("begin");
            //     update the table values

            sb.AppendLine("    delete from VH_Profile where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Demographic where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Visit where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Status where RecordID = @recordID");
            sb.AppendLine("    delete from VH_FileCreateHistory where RecordID = @recordID");
            sb.AppendLine("    delete from VH_InterchangeHistory where RecordID = @recordID");
            sb.AppendLine("    delete from VH_Record where RecordID = @recordID");
            sb.AppendLine("    delete from OCAN_UserDefinedLookUps where RecordID = @recordID");
            sb.AppendLine("    delete from OCAN_UserDefinedNurseArea where RecordID = @recordID");
            sb.AppendLine("    delete from OCAN_UserDefinedSet1 where RecordID = @recordID");
            sb.AppendLine("    delete from OCAN_UserDefinedSet2 where RecordID = @recordID");
            sb.AppendLine("    delete from OCAN_UserDefinedSet3 where RecordID = @recordID");
            sb.AppendLine("    delete from OCAN_UserDefinedSet4 where RecordID = @recordID");
            sb.AppendLine("    delete from OCAN_UserDefinedSet5 where RecordID = @recordID");


            // c. loop to then next parent
            sb.AppendLine("    fetch next from cur_purge into @recordID ");
            sb.AppendLine("end");
            // d. release the cursor
            sb.AppendLine("close cur_purge");
            // Deallocating frees the cursor name, so the batch can be run again in the same
            // session without a cursor-already-exists error.
            sb.AppendLine("deallocate cur_purge");
            da.ExecuteStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        /// <summary>
        /// Produces text such as " delete VH_Visit where RecordID = 42" for tableName "VH_Visit"
        /// and recordID 42; T-SQL accepts DELETE without FROM. tableName is inserted as given, so
        /// it must be an existing table name.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            var sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private static ICommand CommandResetIsCurrent(long linkID)
        {
            var sb = new StringBuilder();
            // The IF guards only the UPDATE that follows, so nothing changes when the link already
            // has a current OCAN record.
            sb.AppendLine($" if not exists (select * from VH_Record where LinkID = {linkID} and AppType = 600000 and iscurrent = 1) ");
            sb.AppendLine("Update v set iscurrent = 1 from VH_Record v inner join ");
            // Picks the record with the highest usercode, with ties broken by the highest
            // RecordID. For example, records 10 and 12 with usercode 2 and record 15 with usercode
            // 1 give 12. If no record is left, the join matches nothing and no row is updated.
            sb.AppendLine($" (select top 1 * from VH_Record where LinkID = {linkID} and AppType = 600000 order by usercode desc, recordid desc) x on v.recordid = x.recordid");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

    }
}
