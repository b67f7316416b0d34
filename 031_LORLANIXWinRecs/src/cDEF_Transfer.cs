/*
 * Moves one deficiency detail (a DEF_Activity row) from one provider to another by building a
 * single T-SQL batch and running it through cDataAccess. Execute only wraps Command, which writes
 * the caller's values into the batch as literals. Inside the batch, the source DEF_Record is read
 * and a matching record already owned by the target provider is looked up. One of three outcomes
 * is then chosen: give the whole source record to the target provider, move the detail into the
 * matched record, or clone the record under a new deficiency key. Every run also writes a
 * Def_Transfer row with its history and audit rows, and removes the source record once no details
 * are left on it.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The class is to transfer a deficiency section belonged to one doctor to other doctor.
    /// It supports the Next Section Number feature: the moved section gets the next detail number
    /// of the target doctor's deficiency, or a new deficiency is created for the target doctor.
    /// </summary>
    internal static class cDEF_Transfer
    {
        internal static DataSet Execute(long ProviderFrom, long RecordID, long DetailNumber, long ProviderTo, long Coder, string NewStartDate)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(ProviderFrom, RecordID, DetailNumber, ProviderTo, Coder, NewStartDate));
        }

        /// <summary>
        /// Builds the transfer batch. The numeric arguments are written as decimal literals into
        /// SQL int variables, so a value outside the int range makes the batch fail at its set
        /// statement.
        /// </summary>
        private static ICommand Command(long ProviderFrom, long RecordID, long DetailNumber, long ProviderTo, long Coder, string NewStartDate)
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("declare @DefDrNumberFrom  int ");
            sb.AppendLine("declare @RecordID         int ");
            sb.AppendLine("declare @DefDetailID      int ");
            sb.AppendLine("declare @DefDrNumberTo    int ");
            sb.AppendLine("declare @DefTransferCoder int ");
            sb.AppendLine("declare @DefNewStartDate  datetime ");
            sb.AppendLine("set @DefDrNumberFrom  = " + ProviderFrom.ToString());
            sb.AppendLine("set @RecordID         = " + RecordID.ToString());
            sb.AppendLine("set @DefDetailID      = " + DetailNumber.ToString());
            sb.AppendLine("set @DefDrNumberTo    = " + ProviderTo.ToString());
            sb.AppendLine("set @DefTransferCoder = " + Coder.ToString());
            // NewStartDate must not be null, because Trim is called on it. An empty or blank value
            // leaves @DefNewStartDate unset; it later becomes 1900/01/01, which means the existing
            // start dates are kept.
            if (NewStartDate.Trim().Length > 0)
            {
                // Single quotes are doubled so the text stays inside one SQL string literal; SQL
                // Server then converts it to datetime, and text it cannot convert makes the batch
                // fail.
                sb.AppendLine("set @DefNewStartDate  = '" + NewStartDate.Replace("'", "''") + "'");
            }
            sb.AppendLine("Declare @DefeciencyID    int ");
            sb.AppendLine("Declare @DefTransferDate  datetime ");
            sb.AppendLine("Declare @DefStartDate     datetime ");
            sb.AppendLine("Declare @Count            int ");
            sb.AppendLine("Declare @DefTransferID     int, @DefTransferLastId     int ");
            sb.AppendLine("Declare @NewDefeciencyID  int ");
            sb.AppendLine("Declare @NewDetailID      int ");
            sb.AppendLine("Declare @UniversalID      int ");
            sb.AppendLine("Declare @DefPatientID     int ");
            sb.AppendLine("Declare @DefInstNumber    int ");
            sb.AppendLine("Declare @DefVolumeID      int ");
            sb.AppendLine("Declare @HospitalID       int ");
            sb.AppendLine("Declare @New              int ");
            sb.AppendLine("Declare @TotalDetail      int ");
            sb.AppendLine("Declare @Occ              int ");
            sb.AppendLine("Declare @NewDefID         int ");
            // @New becomes 1 only on the branch that takes a new deficiency key, and it selects
            // the clone path further down.
            sb.AppendLine("set @New = 0 ");
            sb.AppendLine("set nocount on ");
            // Reads the source record's identifying columns; a null HospitalID is stored as 0 so
            // it compares equal to a null HospitalID on the candidate record below.
            sb.AppendLine("select  ");
            sb.AppendLine("    @DefeciencyID  = DeficiencyNumber, ");
            sb.AppendLine("    @UniversalID   = AbstractID,  ");
            sb.AppendLine("    @DefPatientID  = PatientID, ");
            sb.AppendLine("    @DefVolumeID   = VolumeID, ");
            sb.AppendLine("    @DefInstNumber = InstitutionNumber, ");
            sb.AppendLine("    @HospitalID    = isnull(HospitalID, 0) ");
            sb.AppendLine("from dbo.DEF_Record ");
            sb.AppendLine("where RecordID = @RecordID ");
            // @TotalDetail counts every detail on the source record; with exactly one detail the
            // whole record can be handed over instead of copied.
            sb.AppendLine("set @TotalDetail = (select count(*) from dbo.DEF_Activity where RecordID = @RecordID) ");
            // PR - 02183 ProviderCopy always combined into new target doctor
            sb.AppendLine("-- PR - 02183 Always to merge into new doctor ");
            // Finds a record already owned by the target provider for the same patient, volume,
            // institution, abstract and hospital, treating null and 0 alike; when nothing matches,
            // both variables stay null.
            sb.AppendLine("select top 1 @NewDefeciencyID = DeficiencyNumber, @NewDefID = r.RecordID ");
            sb.AppendLine("from dbo.DEF_Record r ");
            sb.AppendLine("    inner join dbo.DEF_Provider p on r.RecordID = p.RecordID  ");
            sb.AppendLine("where p.ProviderNumber = @DefDrNumberTo ");
            sb.AppendLine("    and isnull(r.PatientID, 0)  = isnull(@DefPatientID, 0) ");
            sb.AppendLine("    and isnull(r.VolumeID, 0)   = isnull(@DefVolumeID, 0) ");
            sb.AppendLine("    and isnull(r.InstitutionNumber, 0) = isnull(@DefInstNumber, 0) ");
            sb.AppendLine("    and isnull(r.AbstractID, 0) = isnull(@UniversalID, 0) ");
            sb.AppendLine("    and isnull(r.HospitalID, 0) = isnull(@HospitalID, 0) ");
            // Example: a source record with a single detail and no matching target record keeps
            // its own deficiency number and RecordID, so the later test @DefeciencyID =
            // @NewDefeciencyID sends it to the path that only swaps the provider.
            sb.AppendLine("if @TotalDetail = 1 and isnull(@NewDefeciencyID, 0) = 0 ");
            sb.AppendLine("begin ");
            sb.AppendLine("    set @NewDefeciencyID = @DefeciencyID ");
            sb.AppendLine("    set @NewDefID = @RecordID ");
            sb.AppendLine("end ");
            // Still null only when no target record matched and the source holds more than one
            // detail; the new key is read from the result set DEF_GetNextKey returns, captured
            // through the table variable.
            sb.AppendLine("if @NewDefeciencyID is null ");
            sb.AppendLine("begin ");
            sb.AppendLine("    declare @t table (DeficiencyNumber int) ");
            sb.AppendLine("    insert into @t execute dbo.DEF_GetNextKey --@NewDefeciencyID output, @HospitalID ");
            sb.AppendLine("    set @NewDefeciencyID = (select top 1 DeficiencyNumber from @t) ");

            // Example: a new key of 5000 makes the moved detail 5001 on the new record.
            sb.AppendLine("    set @NewDetailID = @NewDefeciencyID + 1 ");
            sb.AppendLine("    set @Occ = 1 ");
            sb.AppendLine("    set @New = 1 ");
            sb.AppendLine("end ");
            // The match is the source record itself, meaning the target provider is already on it,
            // so the detail keeps its number.
            sb.AppendLine("else if @RecordID = isnull(@NewDefID, 0)  --@NewDefeciencyID = @DefeciencyID ");
            sb.AppendLine("    set @NewDetailID = @DefDetailID ");
            sb.AppendLine("else ");
            sb.AppendLine("begin ");
            // Moving into another record of the target provider: the number follows that record's
            // highest detail, or its deficiency number when it has none. Example: highest detail
            // 3004 gives 3005, and @Occ = 3005 % 100 = 5.
            sb.AppendLine("    set @NewDetailID = isnull((select max(DetailNumber) from dbo.DEF_Activity where RecordID = @NewDefID), @NewDefeciencyID) + 1 ");
            sb.AppendLine("    set @Occ = @NewDetailID % 100 ");
            sb.AppendLine("end ");
            // The 1900/01/01 default marks that no new start date was given. Every later check
            // treats a date before 1950/01/01 as this marker, keeping the existing StartDate
            // values and skipping DEF_CalculateDays.
            sb.AppendLine("set @DefNewStartDate = isnull(@DefNewStartDate, '1900/01/01') ");
            sb.AppendLine("set @DefTransferDate = getdate() ");
            sb.AppendLine("set @Count = 0 ");
            sb.AppendLine("--Transfer Status: 13101 - N - No UnDo, 13102 - U - UnDo, 13103 - T - Transfer Again, 13104 - R - Roll Back ");
            sb.AppendLine("--Lookup ID: 2070201 ");
            // Looks for the latest earlier transfer of the same detail number whose status is
            // neither 13102 nor 13103. When one exists, its old status is written to
            // Def_Transfer_History and it is then set to 13103.
            sb.AppendLine("set @DefTransferLastId = (select max(DEF_Transfer.RecordID)  ");
            sb.AppendLine("                          from DEF_Transfer  ");
            sb.AppendLine("                            --inner join LU_LookUps on LU_LookUps.RecordID = [Status] ");
            sb.AppendLine("                          where DeficiencyNumber = @DefDetailID and [Status] not in (13102, 13103)) --UserCode not in ('U', 'T'))  ");
            sb.AppendLine("    --If the records has been Transfered before, we need to disable the last DefTransferStatus. ");
            sb.AppendLine("    --Because procedure only passes none completed deficiency. I only update the latest none undo transfer record. ");
            sb.AppendLine("    --print '@DefTransferLastId = ' + cast(@DefTransferLastId as varchar(10)) ");
            // With no earlier transfer @DefTransferLastId is null, and null > 0 is not true, so
            // this block is skipped.
            sb.AppendLine("    if @DefTransferLastId > 0 ");
            sb.AppendLine("    begin ");
            sb.AppendLine("        insert Def_Transfer_History (RecordID, LastStatus, CurrentStatus, Coder, TransferDate) ");
            sb.AppendLine("        select RecordID, [Status], 13103, ");
            sb.AppendLine("            --(select top 1 RecordID from LU_LookUps S where S.LookUpID = 2070201 and S.UserCode = 'T' order by RecordID),  ");
            sb.AppendLine("            @DefTransferCoder, @DefTransferDate ");
            sb.AppendLine("        from Def_Transfer ");
            sb.AppendLine("        where RecordID = @DefTransferLastId ");
            sb.AppendLine("        Update Def_Transfer ");
            sb.AppendLine("        set [Status] = 13103, --(select top 1 Code from DefLU_TransferStatus S where S.DisplayCode = 'T' order by Code),  ");
            sb.AppendLine("            Coder = @DefTransferCoder, ");
            sb.AppendLine("            TransferDate = @DefTransferDate ");
            sb.AppendLine("        where RecordID = @DefTransferLastId ");
            sb.AppendLine("    end ");
            sb.AppendLine("     ");
            sb.AppendLine("    --Keep Transfer Records ");
            // The new transfer ID is one above the current maximum, or 1 when Def_Transfer is
            // empty.
            sb.AppendLine("    set @DefTransferID = isnull((select max(RecordID) from Def_Transfer), 0) + 1 ");
            sb.AppendLine("    --print '@DefTransferID = ' + cast(@DefTransferID as varchar(10)) ");
            // Because of the inner join, no transfer row is written when the source record has no
            // DEF_Information row. NewStartDate falls back to the current StartDate when no new
            // date was given. DeficiencyID takes @NewDefID, which on the new-record path is still
            // null until it is set further down.
            sb.AppendLine("    insert Def_Transfer(RecordID, Coder, ProviderFrom, DeficiencyNumber,  ");
            sb.AppendLine("        ProviderTo, TransferDate, StartDate, NewStartDate, TransferLastID,  ");
            sb.AppendLine("        [Status], StatusCoder, StatusDate, NewDetailNumber, DeficiencyID)  ");
            sb.AppendLine("    select @DefTransferID, @DefTransferCoder, @DefDrNumberFrom, @DefDetailID,  ");
            sb.AppendLine("        @DefDrNumberTo, @DefTransferDate, f.StartDate,  ");
            sb.AppendLine("        DefNewStartDate = (case when isnull(@DefNewStartDate, '1900/01/01') < '1950/01/01' then f.StartDate else @DefNewStartDate end), ");
            sb.AppendLine("        @DefTransferLastId,  ");
            sb.AppendLine("        DefTransferStatus = 13101, --(select top 1 RecordID from DefLU_TransferStatus S where S.LookUpID = 2070201 and S.UserCode = 'N' order by Code),  ");
            sb.AppendLine("        null, @DefTransferDate, @NewDetailID, @NewDefID  --PR-01721 @RecordID ");
            sb.AppendLine("    from DEF_Record r ");
            sb.AppendLine("        inner join DEF_Information f on r.RecordID = f.RecordID  ");
            sb.AppendLine("    where r.RecordID = @RecordID ");
            sb.AppendLine("--    where DefeciencyID = @DefeciencyID ");
            // The first history row of the new transfer has no previous status.
            sb.AppendLine("    insert Def_Transfer_History (RecordID, LastStatus, CurrentStatus, Coder, TransferDate) ");
            sb.AppendLine("    select @DefTransferID, null,  ");
            sb.AppendLine("        13101, --(select top 1 RecordID from DefLU_TransferStatus S where S.LookUpID = 2070201 and S.UserCode = 'N' order by Code),  ");
            sb.AppendLine("        @DefTransferCoder, @DefTransferDate ");
            sb.AppendLine("    --Transfer ");
            // Whole-record path: taken when no new key was made and the target deficiency number
            // equals the source's, as when the source record itself is reused. Only the provider
            // row changes and the details stay on @RecordID.
            sb.AppendLine("    if @New = 0 and @DefeciencyID = @NewDefeciencyID ");
            sb.AppendLine("    begin ");
            // ProviderService becomes the target provider's entry of type 701, 702 or 703 that is
            // valid today, or null when there is none.
            sb.AppendLine("        UPdate dbo.DEF_Provider  ");
            sb.AppendLine("        set ProviderNumber = @DefDrNumberTo, ");
            sb.AppendLine("            ProviderService = (select top 1 ProviderServiceID from dbo.LU_ProviderServiceList where isnull([Type], 0) in (701,702,703) and ProviderID = @DefDrNumberTo and GETDATE() between validfrom and validto) ");
            sb.AppendLine("        from DEF_Provider  ");
            sb.AppendLine("        where RecordID = @RecordID ");
            // Only a real new start date (after 1950/01/01) rewrites the start dates of the record
            // and all its details and recalculates its days.
            sb.AppendLine("        if isnull(@DefNewStartDate, '1900/01/01') > '1950/01/01' ");
            sb.AppendLine("        begin ");
            sb.AppendLine("            UPdate dbo.DEF_Information  ");
            sb.AppendLine("            set StartDate = (case when isnull(@DefNewStartDate, '1900/01/01') < '1950/01/01' then StartDate else @DefNewStartDate end) ");
            sb.AppendLine("            from DEF_Information  ");
            sb.AppendLine("            where RecordID = @RecordID ");
            sb.AppendLine("             ");
            sb.AppendLine("            update Def_Activity  ");
            sb.AppendLine("            set StartDate = @DefNewStartDate  ");
            sb.AppendLine("            where RecordID = @RecordID ");
            sb.AppendLine("            exec dbo.DEF_CalculateDays @RecordID ");
            sb.AppendLine("       end ");
            sb.AppendLine("    end ");
            // Detail-move path: the one detail is moved to @NewDefID, which is either the matched
            // record or the clone created just below.
            sb.AppendLine("    else      ");
            sb.AppendLine("    begin ");
            sb.AppendLine("        if @New = 1 ");
            sb.AppendLine("        begin ");
            // The clone copies the source's DEF_Record, DEF_Information, DEF_Provider and
            // DEF_Demographic rows under a RecordID one above the current maximum, with the new
            // deficiency number and the target provider. The copied information row gets the new
            // start date when one was given.
            sb.AppendLine("            set @NewDefID = (select max(RecordID) from DEF_Record) + 1 ");
            sb.AppendLine("            insert into dbo.DEF_Record(RecordID, RegionID, HospitalID, SiteNumber, AbstractID, PatientID, VolumeID, InstitutionNumber, DeficiencyNumber, IsDelete) ");
            sb.AppendLine("            select @NewDefID, RegionID, HospitalID, SiteNumber, AbstractID, PatientID, VolumeID, InstitutionNumber, @NewDefeciencyID, IsDelete ");
            sb.AppendLine("            from dbo.DEF_Record ");
            sb.AppendLine("            where RecordID = @RecordID ");
            sb.AppendLine("            insert into dbo.DEF_Information(RecordID, [Status], Colour, StartDate, EndDate, DefDays, HoldStartDate, HoldEndDate, HoldDays, ManualDays, VacationDays, TotalDays, Note) ");
            sb.AppendLine("            select @NewDefID, [Status], Colour,  ");
            sb.AppendLine("                StartDate = (case when isnull(@DefNewStartDate, '1900/01/01') < '1950/01/01' then StartDate else @DefNewStartDate end),  ");
            sb.AppendLine("                EndDate, DefDays, HoldStartDate, HoldEndDate, HoldDays, ManualDays, VacationDays, TotalDays, Note ");
            sb.AppendLine("            from dbo.DEF_Information  ");
            sb.AppendLine("            where RecordID = @RecordID ");
            sb.AppendLine("            insert into dbo.DEF_Provider(RecordID, ProviderNumber, ProviderStatus, ProviderService) ");
            sb.AppendLine("            select @NewDefID, @DefDrNumberTo,  ");
            // The provider status is the target provider's 'State' element; this select reads from
            // the source's DEF_Information row, so no provider row is inserted when that row is
            // missing.
            sb.AppendLine("                DefDrStatus = (select top 1 KeyValue from PRVDR_Elements where RecordID = @DefDrNumberTo and KeyCode = 'State'),  ");
            sb.AppendLine("                ProviderService = (select top 1 ProviderServiceID from dbo.LU_ProviderServiceList where isnull([Type], 0) in (701,702,703) and ProviderID = @DefDrNumberTo and GETDATE() between validfrom and validto) ");
            sb.AppendLine("            from dbo.DEF_Information  ");
            sb.AppendLine("            where RecordID = @RecordID ");
            sb.AppendLine("            insert into dbo.DEF_Demographic(RecordID, LastName, FirstName, BirthDate) ");
            sb.AppendLine("            select @NewDefID, LastName, FirstName, BirthDate ");
            sb.AppendLine("            from dbo.DEF_Demographic  ");
            sb.AppendLine("            where RecordID = @RecordID ");
            // Sets DeficiencyID on the transfer row written above, which was null because the
            // clone's RecordID did not exist yet.
            sb.AppendLine("            update Def_Transfer set DeficiencyID = @NewDefID where RecordID = @DefTransferID ");
            sb.AppendLine("        end ");
            // Only the detail with the given number on the source record moves; it takes the new
            // detail number, the new RecordID and, when one was given, the new start date.
            sb.AppendLine("        Update DEF_Activity ");
            sb.AppendLine("        set DetailNumber = @NewDetailID, ");
            sb.AppendLine("            StartDate = (case when isnull(@DefNewStartDate, '1900/01/01') < '1950/01/01' then StartDate else @DefNewStartDate end), ");
            sb.AppendLine("            RecordID = @NewDefID ");
            sb.AppendLine("        where RecordID = @RecordID and DetailNumber = @DefDetailID ");
            sb.AppendLine("        --EN-00183 ");
            // On the receiving record, an information status of 8 or 11 is set to 7 now that it
            // holds the moved detail.
            sb.AppendLine("        Update DEF_Information  ");
            sb.AppendLine("        set [Status] = 7  ");
            sb.AppendLine("        where [Status] in (8, 11) and RecordID = @NewDefID     --DefeciencyID = @NewDefeciencyID ");
            // If the source has no details left, its DEF_Record row is deleted. Otherwise, when
            // every remaining detail has status 8 or 11, the source information row is set to 8
            // and an empty EndDate is filled with the current time.
            sb.AppendLine("        if not exists (select * from dbo.Def_Activity where RecordID = @RecordID)    --HeaderDefID = @DefeciencyID) ");
            sb.AppendLine("            delete from dbo.DEF_Record where RecordID = @RecordID    --    DefeciencyID = @DefeciencyID ");
            sb.AppendLine("        else if not exists (select * from dbo.Def_Activity where RecordID = @RecordID and isnull(Status, 0) not in (8, 11)) --HeaderDefID = @DefeciencyID  ");
            sb.AppendLine("            Update dbo.DEF_Information ");
            sb.AppendLine("            set [Status] = 8,  ");
            sb.AppendLine("                EndDate = isnull(EndDate, getdate())  ");
            sb.AppendLine("            where RecordID = @RecordID ");
            // Days are recalculated for the receiving record only when a new start date was
            // applied.
            sb.AppendLine("        if isnull(@DefNewStartDate, '1900/01/01') > '1950/01/01'  ");
            sb.AppendLine("            exec dbo.DEF_CalculateDays @NewDefID ");
            sb.AppendLine("    end ");
            // @Count takes the final detail number, for example 5001 in the new-key example, and
            // is the value the batch returns.
            sb.AppendLine("    set @Count = @NewDetailID ");
            // PR - 02183 ProviderCopy always combined into new target doctor
            sb.AppendLine("    -- PR - 02183 Always to merge into new doctor ");
            // Runs after both paths: once the source record has no details, its record,
            // demographic, information and provider rows are removed. On the whole-record path the
            // details stayed in place, so nothing is deleted.
            sb.AppendLine("    if not exists (select * from Def_Activity where RecordID = @RecordID) ");
            sb.AppendLine("    begin ");
            sb.AppendLine("        Delete from dbo.DEF_Record where RecordID = @RecordID ");
            sb.AppendLine("        Delete from dbo.DEF_Demographic where RecordID = @RecordID ");
            sb.AppendLine("        Delete from dbo.DEF_Information where RecordID = @RecordID ");
            sb.AppendLine("        Delete from dbo.DEF_Provider where RecordID = @RecordID ");
            sb.AppendLine("    end ");
            // Audit rows point at the receiving record, falling back to the source RecordID when
            // @NewDefID is null.
            sb.AppendLine("    insert dbo.AUD_OperationAudit(AuditID, ModuleOwner, ModuleType, AppID, RecordID, UserID, Successful, Operation, OperationTime, OperationT) ");
            sb.AppendLine("    select NEWID(),11,1, 2070000, isnull(@NewDefID, @RecordID), @DefTransferCoder, 1, 4, GETDATE(), null  ");
            sb.AppendLine("    insert dbo.AUD_RecordUpdateHistory (ModuleOwner, ModuleType, AppID, RecordID, UserID, OperationTime) ");
            sb.AppendLine("    select 11,1, 2070000, isnull(@NewDefID, @RecordID), @DefTransferCoder, GETDATE()");
            sb.AppendLine("set nocount off ");
            sb.AppendLine("-- Return Value: 0 no records affect, 1 success, -1 means the lastest tra ");
            sb.AppendLine("select @Count ");
            return new cCommand(eCommandType.StoredProcedure, sb.ToString(), "");
        }

    }
}
