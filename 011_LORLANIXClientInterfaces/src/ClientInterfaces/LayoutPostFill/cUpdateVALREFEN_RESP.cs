/*
 * Execute hands the SQL batch from Command to the data layer and swallows any failure. The batch
 * walks a cursor over the sibling records that share the LinkID. For each one it makes sure a
 * VALREFEN_Administrative row exists, then overwrites all ten responsibility columns with the
 * incoming values. Unlike the admission update, empty or zero values are written as given, so the
 * siblings end up matching the source exactly.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    using System;
    using System.Data;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    /// <summary>
    /// Copies payment responsibility flags onto every other open rehab record that shares the link
    /// ID.
    /// </summary>
    internal static class cUpdateVALREFEN_RESP
    {
        /// <summary>
        /// fields must hold at least 10 entries in the order of the RP_ parameters.
        /// </summary>
        public static void Execute(string recordID, string linkID, string[] fields)
        {
            try
            {
                using (IDataAccess access = cDataAccess.GetInstance())
                {
                    access.ExecuteNonQuery(Command(recordID, linkID, fields));
                }
            }
            catch
            {
            }   
        }
        /// <summary>
        /// The left joins let records with no status row through and treat their status as 'N'. If
        /// no other record shares the LinkID, the cursor is empty and nothing changes. The bare
        /// VALREFEN_Administrative row is inserted first so that the update that follows also
        /// reaches records that had no row yet.
        /// </summary>
        private static ICommand Command(string recordID, string linkID, string[] fields)
        {
            // The current record is excluded. Records that a coder saved, submitted or deleted are
            // skipped. App type 100000 restricts this to rehab records.
            cCommand result = new cCommand(eCommandType.TextAdHocQuery, @"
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
deallocate cur_resp");
            result.Parameters.Include(new cParameter("@RecordID", DbType.Int32, -1, recordID));
            // @LinkID selects the group. @RecordID only names the one record left out of it.
            result.Parameters.Include(new cParameter("@LinkID", DbType.Int32, -1, linkID));
            // Indices 0 to 9 map one-to-one onto the ten RP_ columns set inside the loop.
            result.Parameters.Include(new cParameter("@RP_ProvincePlan", DbType.Int32, -1, fields[0]));
            result.Parameters.Include(new cParameter("@RP_PELRARO_WSIB", DbType.Int32, -1, fields[1]));
            result.Parameters.Include(new cParameter("@RP_OtherProvince", DbType.Int32, -1, fields[2]));
            result.Parameters.Include(new cParameter("@RP_Fed_DVA", DbType.Int32, -1, fields[3]));
            result.Parameters.Include(new cParameter("@RP_Fed_FNIHB", DbType.Int32, -1, fields[4]));
            result.Parameters.Include(new cParameter("@RP_Fed_Other", DbType.Int32, -1, fields[5]));
            // RP_CanadaSelf alone is bound as a string. The other nine flags are bound as
            // integers.
            result.Parameters.Include(new cParameter("@RP_CanadaSelf", DbType.String, -1, fields[6]));
            result.Parameters.Include(new cParameter("@RP_CanadaInsure", DbType.Int32, -1, fields[7]));
            result.Parameters.Include(new cParameter("@RP_OtherSelf", DbType.Int32, -1, fields[8]));
            result.Parameters.Include(new cParameter("@RP_ProvinceDefinition", DbType.Int32, -1, fields[9]));
            return result;
        }
    }
}
