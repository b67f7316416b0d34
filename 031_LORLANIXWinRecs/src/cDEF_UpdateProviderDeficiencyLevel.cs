/*
 * Recalculates the 'CurrentLevel' element for one provider, or, when ProviderNumber is 0, for
 * every provider with open deficiencies or a positive level. The batch copies each provider's
 * letter and threshold settings from PRVDR_Elements into temp tables and counts that provider's
 * deficiencies by status. A cursor then picks a new level from the open count, the highest letter
 * those deficiencies call for, and the letters already sent. Only changed levels are written back,
 * and the temp tables are dropped at the end.
 */
using System.Linq;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cDEF_UpdateProviderDeficiencyLevel
    {
        internal static void Execute(long ProviderNumber, long HospitalID)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(ProviderNumber, HospitalID));
        }

        /// <summary>
        /// A HospitalID of 0 is replaced by the provider's hospital from PRVDR_LookUp; if it is
        /// still 0, the hospital-wide minimum below is taken across all hospitals.
        /// </summary>
        private static ICommand Command(long ProviderNumber, long HospitalID)
        {
            var sb = new StringBuilder();
            sb.AppendLine("declare @ProviderID int");
            sb.AppendLine("declare @HospitalID int");

            sb.AppendLine("set @ProviderID = " + ProviderNumber.ToString());
            sb.AppendLine("set @HospitalID = " + HospitalID.ToString());

            sb.AppendLine("declare @MinDeficiency int");
            sb.AppendLine("Declare @PID int, @ProvdrMaxLetter int, @Total int, @MaxLevel int, @CurLetter int, @CurLevel int");
            sb.AppendLine("declare @IsUpdate int");

            sb.AppendLine("if @HospitalID = 0");
            sb.AppendLine("    set @HospitalID = isnull((select top 1 HospitalID from PRVDR_LookUp where RecordID = @ProviderID), 0)");

            //Create mininum deficiency and mininum letter data
            sb.AppendLine("set @MinDeficiency = isnull(dbo.ConvertToNumber((select max(KeyValue) from HOSP_Elements where (RecordID = @HospitalID or @HospitalID = 0) and KeyCode = 'MininumDeficiency')), 0)");
            // Each temp table holds one element per provider, limited to the given provider unless
            // ProviderNumber is 0.
            sb.AppendLine("select RecordID, isnull(dbo.ConvertToNumber(KeyValue), 0) as MaxLetter into #MaxLetter from dbo.PRVDR_Elements where (RecordID = @ProviderID or @ProviderID = 0) and KeyCode = 'MaxLetter'");
            sb.AppendLine("select RecordID, isnull(dbo.ConvertToNumber(KeyValue), 0) as CurrentLetter into #CurrentLetter from dbo.PRVDR_Elements where (RecordID = @ProviderID or @ProviderID = 0) and KeyCode = 'CurrentLetter'");
            sb.AppendLine("select RecordID, isnull(dbo.ConvertToNumber(KeyValue), 0) as MininumDeficiency into #MininumDeficiency from dbo.PRVDR_Elements where (RecordID = @ProviderID or @ProviderID = 0) and KeyCode = 'MininumDeficiency'");
            sb.AppendLine("select RecordID, isnull(dbo.ConvertToNumber(KeyValue), 0) as CurrentLevel into #CurrentLevel from dbo.PRVDR_Elements where (RecordID = @ProviderID or @ProviderID = 0) and KeyCode = 'CurrentLevel'");

            sb.AppendLine("declare cur_Prov_letter cursor for");
            sb.AppendLine("select p.RecordID, ");
            // A missing or zero MaxLetter defaults to 5; a provider's own nonzero
            // MininumDeficiency overrides the hospital value.
            sb.AppendLine("    (case when isnull(#MaxLetter.MaxLetter, 0) = 0 then 5 else #MaxLetter.MaxLetter end) as ProvdrMaxLetter, ");
            sb.AppendLine("    isnull(l.cc, 0) as Total, l.maxLetter, ");
            sb.AppendLine("    isnull(#CurrentLetter.CurrentLetter, 0) as ProvdrCurLetter, isnull(#CurrentLevel.CurrentLevel, 0) as ProvdrCurLevel, ");
            sb.AppendLine("    isnull((case when isnull(#MininumDeficiency.MininumDeficiency, 0) = 0 then @MinDeficiency else #MininumDeficiency.MininumDeficiency end), 0) as MinDeficiency");
            sb.AppendLine("from dbo.PRVDR_LookUp P");
            sb.AppendLine("    left join HOSP_LookUp H on P.HospitalID = H.RecordID");
            sb.AppendLine("    left join #MaxLetter on p.RecordID = #MaxLetter.RecordID ");
            sb.AppendLine("    left join #CurrentLetter on p.RecordID = #CurrentLetter.RecordID ");
            sb.AppendLine("    left join #CurrentLevel on p.RecordID = #CurrentLevel.RecordID ");
            sb.AppendLine("    left join #MininumDeficiency on p.RecordID = #MininumDeficiency.RecordID ");
            sb.AppendLine("    left join ");
            // Counts deficiencies with status below 8 or equal to 9, and takes the highest letter
            // they call for as status minus one, with statuses 1, 7 and 9 counted as 0. Example:
            // statuses 3 and 7 give max(2, -1) = 2; a provider whose only statuses are 1, 7 or 9
            // gets -1.
            sb.AppendLine("    (select a.ProviderNumber as DefDrNumber, count(*) cc, max((case when b.[Status] in (1, 7, 9) then 0 else b.[Status] end) - 1) maxLetter");
            sb.AppendLine("    from DEF_Provider a inner join DEF_Information b on a.RecordID = b.RecordID ");
            sb.AppendLine("        ");
            sb.AppendLine("    where [Status] < 8 or [Status] = 9");
            sb.AppendLine("    group by a.ProviderNumber) l on p.RecordID = l.DefDrNumber");
            // With ProviderNumber 0, a provider without open deficiencies is kept only if its
            // CurrentLevel is above 0, so that it can be reset.
            sb.AppendLine("where p.RecordID = @ProviderID or (@ProviderID = 0 and (l.DefDrNumber is not null or (l.DefDrNumber is null and #CurrentLevel.CurrentLevel > 0)))");
            sb.AppendLine("open cur_Prov_letter");
            sb.AppendLine("fetch next from cur_Prov_letter into  @PID, @ProvdrMaxLetter, @Total, @MaxLevel, @CurLetter, @CurLevel, @MinDeficiency");
            sb.AppendLine("while (@@fetch_status = 0)");
            sb.AppendLine("begin");
            sb.AppendLine("    set @IsUpdate = 0");
            // @IsUpdate marks a change so unchanged providers cause no write; a Total of 0, or one
            // below the minimum, drops a positive level to 0.
            sb.AppendLine("    if @Total = 0 ");
            //Exclude the case where a doc has no open deficiencies but the doc therefore falls back to no level.
            sb.AppendLine("    begin");
            sb.AppendLine("        if @CurLevel > 0");
            sb.AppendLine("        begin");
            sb.AppendLine("            set @IsUpdate = 1");
            sb.AppendLine("            set @CurLevel = 0");
            sb.AppendLine("        end");
            sb.AppendLine("    end");
            //Set to 0 if there are more then 0 but fewer than the set minimum number of open deficiencies
            sb.AppendLine("    else if @Total < @MinDeficiency");
            sb.AppendLine("    begin");
            sb.AppendLine("        if @CurLevel > 0");
            sb.AppendLine("        begin");
            sb.AppendLine("            set @IsUpdate = 1");
            sb.AppendLine("            set @CurLevel = 0");
            sb.AppendLine("        end");
            sb.AppendLine("    end");
            sb.AppendLine("    else ");
            sb.AppendLine("    begin");
            //if the Highest level of open deficiencies exceeds the current level
            //	If the MaxDeficiencyLevel is at nor above the maximum letter then the CurDeficiencyLevel is 1+ current letter
            //  Else set to the max of open deficiencies
            sb.AppendLine("        if @MaxLevel > @CurLetter");
            sb.AppendLine("        begin");
            sb.AppendLine("            if @CurLetter < @ProvdrMaxLetter");
            sb.AppendLine("            begin");
            sb.AppendLine("                if @CurLevel <> (@CurLetter + 1)");
            sb.AppendLine("                begin");
            sb.AppendLine("                    set @IsUpdate = 1");
            sb.AppendLine("                    set @CurLevel = @CurLetter + 1");
            sb.AppendLine("                end");
            sb.AppendLine("            end");

            //If the current level is 1+ the current letter and the current letter is greater +1 then the max letter
            sb.AppendLine("            else if @CurLetter <> @CurLevel");
            sb.AppendLine("            begin");
            sb.AppendLine("                set @IsUpdate = 1");
            sb.AppendLine("                set @CurLevel = @ProvdrMaxLetter");
            sb.AppendLine("            end");
            sb.AppendLine("        end");

            //If the level of deficiencies does not exceed the current level
            //	Set to Max level of deficiencies (the max level will always be lower in these cases)
            sb.AppendLine("        else if @CurLevel <> @MaxLevel");
            sb.AppendLine("        begin");
            sb.AppendLine("            set @IsUpdate = 1");
            sb.AppendLine("            set @CurLevel = @MaxLevel");
            sb.AppendLine("        end        ");
            sb.AppendLine("    end");
            sb.AppendLine("    if @IsUpdate = 1");
            sb.AppendLine("    begin");
            // A MaxLevel of -1 is raised to 0 before the write, and the CurrentLevel element is
            // inserted when the update finds no row.
            sb.AppendLine("        if @CurLevel < 0 set @CurLevel = 0");
            sb.AppendLine("        update dbo.PRVDR_Elements set KeyValue = @CurLevel where RecordID = @PID and KeyCode = 'CurrentLevel'");
            sb.AppendLine("        if @@ROWCOUNT = 0");
            sb.AppendLine("            Insert into dbo.PRVDR_Elements(RecordID, KeyCode, KeyValue) ");
            sb.AppendLine("            values(@PID, 'CurrentLevel', @CurLevel)");
            sb.AppendLine("    end");
            sb.AppendLine("    fetch next from cur_Prov_letter into  @PID, @ProvdrMaxLetter, @Total, @MaxLevel, @CurLetter, @CurLevel, @MinDeficiency");
            sb.AppendLine("end");
            sb.AppendLine("close cur_Prov_letter");
            sb.AppendLine("deallocate cur_Prov_letter");
            // The temp tables are dropped explicitly so that a later run in the same session can
            // create them again with select into.
            sb.AppendLine("drop table #MaxLetter");
            sb.AppendLine("drop table #CurrentLetter");
            sb.AppendLine("drop table #MininumDeficiency");
            sb.AppendLine("drop table #CurrentLevel");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.StoredProcedure, sb.ToString(), "");
        }
    }
}
