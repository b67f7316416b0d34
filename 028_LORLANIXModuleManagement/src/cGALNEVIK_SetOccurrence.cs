/*
 * Builds a T-SQL batch that numbers a record's admitting service rows and nursing area rows in
 * time order, writing 1, 2, 3 and so on into their Occurrence column. IsDAD selects the DAD or SDS
 * admitting service table, while the nursing area table is the same in both cases. Each block runs
 * only when at least one of the record's rows has a null or zero Occurrence. It then renumbers all
 * of that record's rows, not just the unnumbered ones. Execute passes through executeCommand,
 * which returns true.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cGALNEVIK_SetOccurrence
    {
        internal static bool Execute(
            bool IsDAD, 
            string RecordID) 
        {
            return executeCommand(
                IsDAD, 
                RecordID);
        }

        private static bool executeCommand(bool IsDAD, string RecordID)
        {
            Command(IsDAD, RecordID);
            return true;
        }

        private static ICommand Command(bool IsDAD, string RecordID)
        {
            StringBuilder buffer = new StringBuilder();
            // The DAD table is the default and is replaced only when IsDAD is false.
            string Table = "DAD_GALNEVIK_AdmittingService";
            if (!IsDAD)
            {
                Table = "SDS_GALNEVIK_AdmittingService";
            }
            buffer.AppendLine("declare @InDate varchar(50) ");
            buffer.AppendLine("declare @InTime varchar(50) ");
            buffer.AppendLine("declare @OutDate varchar(50) ");
            buffer.AppendLine("declare @OutTime varchar(50) ");
            buffer.AppendLine("declare @Data varchar(50) ");
            buffer.AppendLine("declare @Occurrence int ");
            buffer.AppendLine("declare @RecordID int ");
            // The id is placed in one SQL variable, so both blocks filter on the same value.
            buffer.AppendLine("set @RecordID = " + SqlNumber(RecordID));
            // Guard: the cursor work is skipped entirely when every row of the record already has
            // a nonzero Occurrence.
            buffer.AppendLine("if (select count(*) from dbo." + Table + " where RecordID = @RecordID and isnull(Occurrence, 0) = 0) > 0 ");
            buffer.AppendLine("begin ");
            buffer.AppendLine("declare cur_AdmitNursing cursor for ");
            buffer.AppendLine("    select AdmittingService, InDate, InTime, OutDate, OutTime ");
            buffer.AppendLine("        From dbo." + Table + " ");
            buffer.AppendLine("        where RecordID = @RecordID");
            // A missing InTime sorts as 'z' followed by OutDate, which places it after in times
            // that begin with a digit on the same InDate.
            buffer.AppendLine("        order by InDate, isnull(InTime, 'z' + OutDate), OutDate, OutTime ");
            // Numbering starts again at 1 in each block.
            buffer.AppendLine("    set @Occurrence = 1 ");
            buffer.AppendLine("    open cur_AdmitNursing ");
            buffer.AppendLine("    fetch next from cur_AdmitNursing into @Data, @InDate, @InTime, @OutDate, @OutTime ");
            buffer.AppendLine("    while(@@fetch_status = 0) ");
            buffer.AppendLine("    begin ");
            buffer.AppendLine("        Update dbo." + Table + " ");
            buffer.AppendLine("        set Occurrence = @Occurrence ");
            buffer.AppendLine("        WHERE  RecordID = @RecordID ");
            // Each fetched row is matched back by all its selected columns, with nulls mapped to
            // an empty string on both sides so that null equals null. Rows that agree in every one
            // of these columns are all updated on each fetch, so they end up sharing the last
            // number assigned to them.
            buffer.AppendLine("            and isnull(Indate, '') = isnull(@Indate, '') ");
            buffer.AppendLine("            and isnull(Intime, '') = isnull(@Intime, '') ");
            buffer.AppendLine("            and isnull(Outdate, '') = isnull(@Outdate, '') ");
            buffer.AppendLine("            and isnull(Outtime, '') = isnull(@Outtime, '') ");
            buffer.AppendLine("            and AdmittingService = @Data ");
  
            // The next row is fetched before the counter goes up, and the loop ends once
            // @@fetch_status is no longer 0.
            buffer.AppendLine("        fetch next from cur_AdmitNursing into @Data, @InDate, @InTime, @OutDate, @OutTime ");
            buffer.AppendLine("        set @Occurrence = @Occurrence + 1 ");

            buffer.AppendLine("    End ");
            buffer.AppendLine("    Close cur_AdmitNursing ");
            buffer.AppendLine("    deallocate cur_AdmitNursing ");
            buffer.AppendLine("end ");

            // The nursing area block uses the same guard and loop on a fixed table, but it sorts a
            // missing InTime by OutDate without the 'z' prefix.
            buffer.AppendLine("if (select count(*) from dbo.AB_GALNEVIK_NursingArea where RecordID = @RecordID and isnull(Occurrence, 0) = 0) > 0 ");
            buffer.AppendLine("begin ");
            buffer.AppendLine("    declare cur_Ward cursor for ");
            buffer.AppendLine("        select NursingArea, InDate, InTime, OutDate, OutTime ");
            buffer.AppendLine("        From dbo.AB_GALNEVIK_NursingArea ");
            buffer.AppendLine("        where RecordID = @RecordID ");
            buffer.AppendLine("        order by InDate, isnull(InTime, OutDate), OutDate, OutTime ");
            buffer.AppendLine("    set @Occurrence = 1 ");
            buffer.AppendLine("    open cur_Ward ");
            buffer.AppendLine("    fetch next from cur_Ward into @Data, @InDate, @InTime, @OutDate, @OutTime ");
            buffer.AppendLine("    while(@@fetch_status = 0) ");
            buffer.AppendLine("    begin ");
            buffer.AppendLine("        Update dbo.AB_GALNEVIK_NursingArea ");
            buffer.AppendLine("        set Occurrence = @Occurrence ");
            buffer.AppendLine("        WHERE  RecordID = @RecordID ");
            // Here nulls map to a fixed placeholder string instead of an empty string; in either
            // form, null still matches null.
            buffer.AppendLine("            and isnull(Indate, '1900/01/01') = isnull(@Indate, '1900/01/01') ");
            buffer.AppendLine("            and isnull(Intime, '1900/01/01') = isnull(@Intime, '1900/01/01') ");
            buffer.AppendLine("            and isnull(Outdate, '1900/01/01') = isnull(@Outdate, '1900/01/01') ");
            buffer.AppendLine("            and isnull(Outtime, '1900/01/01') = isnull(@Outtime, '1900/01/01') ");
            buffer.AppendLine("            and NursingArea = @Data ");

            buffer.AppendLine("        fetch next from cur_Ward into @Data, @InDate, @InTime, @OutDate, @OutTime ");
            buffer.AppendLine("        set @Occurrence = @Occurrence + 1 ");
            buffer.AppendLine("    End ");
            buffer.AppendLine("    Close cur_Ward ");
            buffer.AppendLine("    deallocate cur_Ward ");

            buffer.AppendLine("End ");

            return new cCommand(eCommandType.TextStatement, buffer.ToString(), "");
        }

        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "null";
        }
    }
}
