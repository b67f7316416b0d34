/*
 * Copies nine X50 values onto the other records that share a link ID. Execute runs the statement
 * built by Command through a disposed data access instance, and any exception is swallowed. The
 * T-SQL cursor walks VH_Record rows that have the same LinkID and AppType 300000, leaving out the
 * record itself. It also skips rows that are user-saved, deleted, or whose file-create lookup code
 * is anything other than 'N' or missing. For each remaining row, it first inserts an MHRS_SecBB
 * row if none exists, then updates X50a through X50i.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    internal static class cUpdateMHRS_RESP
    {
        public static void Execute(string recordID, string linkID, string[] fields)
        {
            try
            {
                using (IDataAccess data = cDataAccess.GetInstance())
                {
                    // Command is built inside the try. If fields has fewer than nine entries, the
                    // indexing throws, the exception is caught, and no statement runs.
                    data.ExecuteNonQuery(Command(recordID, linkID, fields));
                }
            }
            catch { }
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(string recordID, string linkID, string[] fields)
        {
            StringBuilder cmd_sql = new StringBuilder();
            // The insert must run before the update, because an update on a missing MHRS_SecBB row
            // would change nothing. isnull treats NULL flags as 0 and a missing lookup as 'N'.
            cmd_sql.Append("\r\ndeclare @ID int\r\ndeclare cur_resp cursor for \r\n    select r.RecordID \r\n    from VH_Record r \r\n        left join VH_Status v on r.RecordID = v.RecordID\r\n        left join LU_Lookups s on v.IsFileCreate = s.RecordID\r\n    where r.LinkID = @LinkID and r.RecordID <> @RecordID and r.AppType = 300000\r\n        and isnull([IsUserSave], 0) = 0 and isnull(s.ValidateCode, 'N') = 'N'\r\n        and isnull(IsDelete, 0) = 0\r\nopen cur_resp\r\nfetch next from cur_resp into @ID\r\nwhile(@@Fetch_status = 0)\r\nbegin\r\n    if not exists (select * from MHRS_SecBB where RecordID = @ID)\r\n        insert into MHRS_SecBB(RecordID) values(@ID)\r\n\r\n    Update MHRS_SecBB\r\n    set X50a = @X50a,\r\n        X50b = @X50b,\r\n        X50c = @X50c,\r\n        X50d = @X50d,\r\n        X50e = @X50e,\r\n        X50f = @X50f,\r\n        X50g = @X50g,\r\n        X50h = @X50h,\r\n        X50i = @X50i\r\n    where RecordID = @ID\r\n\r\n    fetch next from cur_resp into @ID\r\nend\r\nclose cur_resp\r\ndeallocate cur_resp");
            cCommand command = new cCommand(eCommandType.TextStatement, cmd_sql.ToString());
            // The record and link IDs arrive as strings but are bound as Int32, matching the
            // integer variables in the statement.
            command.Parameters.Include(new cParameter("@RecordID", global::System.Data.DbType.Int32, -1, recordID));
            command.Parameters.Include(new cParameter("@LinkID", global::System.Data.DbType.Int32, -1, linkID));
            command.Parameters.Include(new cParameter("@X50a", global::System.Data.DbType.Int32, -1, fields[0]));
            command.Parameters.Include(new cParameter("@X50b", global::System.Data.DbType.Int32, -1, fields[1]));
            command.Parameters.Include(new cParameter("@X50c", global::System.Data.DbType.Int32, -1, fields[2]));
            command.Parameters.Include(new cParameter("@X50d", global::System.Data.DbType.Int32, -1, fields[3]));
            command.Parameters.Include(new cParameter("@X50e", global::System.Data.DbType.Int32, -1, fields[4]));
            command.Parameters.Include(new cParameter("@X50f", global::System.Data.DbType.Int32, -1, fields[5]));
            // Only the seventh entry, X50g, is bound as a string. The other eight fields are bound
            // as Int32.
            command.Parameters.Include(new cParameter("@X50g", global::System.Data.DbType.String, -1, fields[6]));
            command.Parameters.Include(new cParameter("@X50h", global::System.Data.DbType.Int32, -1, fields[7]));
            command.Parameters.Include(new cParameter("@X50i", global::System.Data.DbType.Int32, -1, fields[8]));
            return command;
        }
    }
}
