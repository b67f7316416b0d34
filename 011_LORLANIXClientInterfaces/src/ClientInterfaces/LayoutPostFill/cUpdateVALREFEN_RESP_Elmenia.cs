/*
 * Copies the source record's ten RP_ values into the same-named columns of VALREFEN_Administrative
 * for every sibling record that shares its link ID and has application type 100000. Execute passes
 * the command from Command to the shared data-access instance in a single call. The SQL cursor
 * visits each matching sibling, inserting a bare row keyed by RecordID when none exists, then
 * updating that row.
 */
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Same copy as the 300000 layout, but for assessment type 100000 records and their
    /// VALREFEN_Administrative row.
    /// </summary>
    internal static class cUpdateVALREFEN_RESP_Elmenia
    {
        public static void Execute(string recordID, string linkID, string[] fields)
        {
            try
            {
                // Any exception is caught and dropped, including an index error from a fields
                // array shorter than ten entries, so callers cannot tell whether any rows changed.
                cDataAccess.GetInstance().ExecuteNonQuery(Command(recordID, linkID, fields));
            }
            catch
            {
                // ignore
            }
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(string recordID, string linkID, string[] fields)
        {
            // Selection rule: same LinkID, not the source RecordID, not user-saved, not deleted,
            // and a file-create lookup ValidateCode of 'N'. Because of the left joins, a record
            // with no status or lookup row is treated as having 'N'.
            var cmd = new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery,
@"
declare @ID int
declare cur_resp cursor for 
    select r.RecordID 
    from VH_Record r 
        left join VH_Status v on r.RecordID = v.RecordID
        left join LU_Lookups s on v.IsFileCreate = s.RecordID
    where r.LinkID = @LinkID and r.RecordID <> @RecordID and r.AppType = 100000
        and isnull([IsUserSave], 0) = 0 and isnull(s.ValidateCode, 'N') = 'N'
        and isnull(IsDelete, 0) = 0
open cur_resp
fetch next from cur_resp into @ID
while(@@Fetch_status = 0)
begin
    if not exists (select * from VALREFEN_Administrative where RecordID = @ID)
        insert into VALREFEN_Administrative(RecordID) values(@ID)

    Update VALREFEN_Administrative
    set RP_ProvincePlan = @RP_ProvincePlan,
        RP_PELRARO_WSIB = @RP_PELRARO_WSIB,
        RP_OtherProvince = @RP_OtherProvince,
        RP_Fed_DVA = @RP_Fed_DVA,
        RP_Fed_FNIHB = @RP_Fed_FNIHB,
        RP_Fed_Other = @RP_Fed_Other,
        RP_CanadaSelf = @RP_CanadaSelf,
        RP_CanadaInsure = @RP_CanadaInsure,
        RP_OtherSelf = @RP_OtherSelf,
        RP_ProvinceDefinition = @RP_ProvinceDefinition
    where RecordID = @ID

    fetch next from cur_resp into @ID
end
close cur_resp
deallocate cur_resp", "");
            // Both IDs are bound as Int32 from strings. The cursor excludes @RecordID, so the
            // source record is never overwritten with its own values.
            cmd.Parameters.Include(new cParameter("@RecordID", System.Data.DbType.Int32, -1, recordID));
            cmd.Parameters.Include(new cParameter("@LinkID", System.Data.DbType.Int32, -1, linkID));
            // Indexes 0 through 9 of fields map in order onto the ten RP_ columns; index 6 is the
            // only one bound as a string.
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
