/*
 * Hands out the next request number for a year from the ROI_RequestID counter table by running one
 * T-SQL batch inside a transaction, returning the number as a single-value DataSet. The first
 * request of a year inserts year × 10000000000 + 1. Later requests raise the stored number with an
 * update that takes effect only if the number still equals the value just read, retrying with a
 * fresh read when it does not.
 */
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Text;

namespace LORLANIX.EditsRules
{
    public static class cGetRequestNumber
    {
        #region Main
        public static DataSet Execute(long year)
        {
            // Years of 0 or less return null without running the batch.
            if (year <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(year));
        }

        private static ICommand Command(long year)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("declare @RequestNumber AS VarChar(15)  \n");
            strSQL.Append("declare @NewID bigint \n");
            strSQL.Append("declare @Year int \n");
            strSQL.Append("declare @count int \n");
            strSQL.Append("set nocount on \n");
            strSQL.Append("set @Year = " + year.ToString() + " \n");
            strSQL.Append("set @count = 1 \n");
            strSQL.Append("begin transaction RequestID \n");
            strSQL.Append("set @NewID = (select RequestNumber from dbo.ROI_RequestID with (nolock) where RequestYear = @Year) \n");
            strSQL.Append("if @NewID is null \n");
            strSQL.Append("begin \n");
            // A four-digit year gives a 14-digit number. For example, year 1234 gives
            // 12340000000001, which fits the varchar(15) cast below.
            strSQL.Append("    set @NewID = @Year * 10000000000 + 1 \n");
            strSQL.Append("    insert into dbo.ROI_RequestID(RequestYear, RequestNumber) values(@Year, @NewID) \n");
            strSQL.Append("end \n");
            strSQL.Append("else \n");
            strSQL.Append("begin \n");
            strSQL.Append("    while (@count < 10) \n");
            strSQL.Append("    begin \n");
            // The where clause makes the update apply only while RequestNumber still equals
            // @NewID. @count starts at 1, so on the first try 5000 becomes 5001, and @NewID + 1
            // brings the returned value to the same 5001. Setting @count to 11 ends the loop and
            // skips the fallback below.
            strSQL.Append("        update dbo.ROI_RequestID set RequestNumber = RequestNumber + @count where RequestYear = @Year and @NewID = RequestNumber \n");
            // A row count of 0 means the stored number no longer equals @NewID, so the number is
            // read again before the next try.
            strSQL.Append("        if @@rowcount = 0  \n");
            strSQL.Append("        begin \n");
            strSQL.Append("            set @count = @count + 1 \n");
            strSQL.Append("            set @NewID = (select RequestNumber from dbo.ROI_RequestID with (nolock) where RequestYear = @Year) \n");
            strSQL.Append("        end \n");
            strSQL.Append("        else \n");
            strSQL.Append("        begin \n");
            strSQL.Append("            set @NewID = @NewID + 1 \n");
            strSQL.Append("            set @count = 11 \n");
            strSQL.Append("        end \n");
            strSQL.Append("    end \n");
            // After nine failed attempts the number is raised once more without the match, and the
            // raised number is read back inside the transaction.
            strSQL.Append("    if @count = 10 \n");
            strSQL.Append("    begin \n");
            strSQL.Append("        update dbo.ROI_RequestID set RequestNumber = RequestNumber + 1 where RequestYear = @Year \n");
            strSQL.Append("        set @NewID = (select RequestNumber from dbo.ROI_RequestID where RequestYear = @Year) \n");
            strSQL.Append("    end \n");
            strSQL.Append("end \n");
            strSQL.Append("set @RequestNumber = cast(@NewID as varchar(15)) \n");
            // The commit follows the read, the insert or update and the cast. The final select is
            // the batch's result, and set nocount on keeps the row counts of earlier statements
            // out of it.
            strSQL.Append("commit transaction RequestID \n");
            strSQL.Append("select @RequestNumber \n");
            strSQL.Append("set nocount off \n");

            // RETURN COMMAND OBJECT
            return new cCommand(eCommandType.ParameterizedQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}
