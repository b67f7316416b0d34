/*
 * Copies nine values from one record onto its sibling records that share its link ID and have
 * application type 300000, writing them into MHRS_SecBB columns X50a through X50i. Execute gets
 * the command from Command and runs it once through the shared data-access instance. The SQL walks
 * the matching records with a cursor. Where no MHRS_SecBB row exists, it inserts one first so the
 * update has a row to change.
 */
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    internal static class cUpdateMHRS_RESP_Elmenia
    {
        public static void Execute(string recordID, string linkID, string[] fields)
        {
            try
            {
                // Command is built inside the try, so a fields array with fewer than ten entries
                // throws here. That error is discarded, like any database error, and Execute
                // returns normally with no signal either way.
                cDataAccess.GetInstance().ExecuteNonQuery(Command(recordID, linkID, fields));
            }
            catch
            {
                // ignore
            }
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(string recordID, string linkID, string[] fields)
        {
            // A sibling is skipped if it is the source record itself, is user-saved, is deleted,
            // or has a file-create lookup whose ValidateCode is not 'N'. A missing status or
            // lookup row counts as 'N'.
            var cmd = new cCommand(LORLANIX.ClassInterfaces.eCommandType.StoredProcedure,
@"
declare @ID int
declare cur_resp cursor for 
    select r.RecordID 
    from VH_Record r 
        left join VH_Status v on r.RecordID = v.RecordID
        left join LU_Lookups s on v.IsFileCreate = s.RecordID
    where r.LinkID = @LinkID and r.RecordID <> @RecordID and r.AppType = 300000
        and isnull([IsUserSave], 0) = 0 and isnull(s.ValidateCode, 'N') = 'N'
        and isnull(IsDelete, 0) = 0
open cur_resp
fetch next from cur_resp into @ID
while(@@Fetch_status = 0)
begin
    if not exists (select * from MHRS_SecBB where RecordID = @ID)
        insert into MHRS_SecBB(RecordID) values(@ID)

    Update MHRS_SecBB
    set X50a = @RP_ProvincePlan,
        X50b = @RP_PELRARO_WSIB,
        X50c = @RP_OtherProvince,
        X50d = @RP_Fed_DVA,
        X50e = @RP_Fed_FNIHB,
        X50f = @RP_Fed_Other,
        X50g = @RP_CanadaSelf,
        X50h = @RP_CanadaInsure,
        X50i = @RP_OtherSelf
    where RecordID = @ID

    fetch next from cur_resp into @ID
end
close cur_resp
deallocate cur_resp", "");
            cmd.Parameters.Include(new cParameter("@RecordID", System.Data.DbType.Int32, -1, recordID));
            cmd.Parameters.Include(new cParameter("@LinkID", System.Data.DbType.Int32, -1, linkID));
            // fields is positional: indexes 0 through 8 map in order onto X50a through X50i, so
            // reordering the array changes which column each value lands in.
            cmd.Parameters.Include(new cParameter("@RP_ProvincePlan", System.Data.DbType.Int32, -1, fields[0]));
            cmd.Parameters.Include(new cParameter("@RP_PELRARO_WSIB", System.Data.DbType.Int32, -1, fields[1]));
            cmd.Parameters.Include(new cParameter("@RP_OtherProvince", System.Data.DbType.Int32, -1, fields[2]));
            cmd.Parameters.Include(new cParameter("@RP_Fed_DVA", System.Data.DbType.Int32, -1, fields[3]));
            cmd.Parameters.Include(new cParameter("@RP_Fed_FNIHB", System.Data.DbType.Int32, -1, fields[4]));
            cmd.Parameters.Include(new cParameter("@RP_Fed_Other", System.Data.DbType.Int32, -1, fields[5]));
            cmd.Parameters.Include(new cParameter("@RP_CanadaSelf", System.Data.DbType.String, -1, fields[6]));
            cmd.Parameters.Include(new cParameter("@RP_CanadaInsure", System.Data.DbType.Int32, -1, fields[7]));
            cmd.Parameters.Include(new cParameter("@RP_OtherSelf", System.Data.DbType.Int32, -1, fields[8]));
            cmd.Parameters.Include(new cParameter("@RP_ProvinceDefinition", System.Data.DbType.Int32, -1, fields[9]));
            return cmd;
        }
    }
}
