/*
 * Execute builds one ad hoc SQL batch through Command, runs it as a non-query and discards any
 * exception, so callers get no signal whether rows were written. The batch finds the patient by
 * chart number, then takes that patient's current volume or creates a first one. It adds a
 * pull-list entry for that volume unless an identical one exists. Last, it adds a location record
 * for the request if none exists yet.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    using System;
    using System.Data;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    /// <summary>
    /// Records a chart pull request against the patient's current volume, creating a first volume
    /// if the patient has none.
    /// </summary>
    internal static class cUpdatePullList_Zenmeria
    {
        public static void Execute(string recordID, string chartNumber, string borrower, string notes, string pullListID, string location, string pullDate, string pullTime)
        {
            try
            {
                using (IDataAccess access = cDataAccess.GetInstance())
                {
                    access.ExecuteNonQuery(Command(recordID, chartNumber, borrower, notes, pullListID, location, pullDate, pullTime));
                }
            }
            catch
            {
            }   
        }
        private static ICommand Command(string recordID, string chartNumber, string borrower, string notes, string pullListID, string location, string pullDate, string pullTime)
        {
            // If no CPI_Record matches the chart number, @PatientID stays null and the whole batch
            // does nothing. The volume used is the one with the latest ValidTo, then the highest
            // VolumeNumber. When there is none, NewRecordKey supplies a key, a first volume and
            // its management row are created, and the pull entry is added with no duplicate check.
            // Otherwise an entry with the same record, volume and request time blocks a second
            // insert, so a repeated call adds nothing. The LOC_Record row is written only the
            // first time for a record ID, whatever happened to the pull entry.
            cCommand result = new cCommand(eCommandType.TextAdHocQuery,
@"
declare @VolumeID int
declare @PatientID int
declare @insert int

set @PatientID = (select top 1 RecordID from CPI_Record where ChartNumber = @chartNumber order by RecordID desc);
if @PatientID > 0 
begin
    set @insert = 0;
    set @VolumeID = (select top 1 RecordID from VOL_Record where PatientID = @PatientID order by ValidTo desc, VolumeNumber desc);
    if isnull(@VolumeID, 0) = 0
    begin
        exec @VolumeID = [dbo].[NewRecordKey] ;
        insert into VOL_Record(RecordID, [PatientID], [VolumeType], [VolumeNumber], [IsDelete], [IsUserSave])
        values(@VolumeID, @PatientID, 8011, '  000001', 0, 0);
        --print @VolumeID
        insert into VOL_Management(RecordID) 
        values(@VolumeID);
        set @insert = 1;
    end
    else
    begin
        if not exists (select * from [dbo].[LOC_PullList] where RecordID = @RecordID and VolumeID = @VolumeID and RequestTime = @pullTime)
            set @insert = 1;
    end
    if @insert = 1
        insert into LOC_PullList(RecordID, VolumeID, borrower, RequestTime, [Status], [IsReturned], [IsDelete], LoanNote)
        values(@RecordID, @VolumeID, @Borrower, @pullTime, 0, 0, 0, @notes);

    if not exists (select * from LOC_Record where RecordID = @RecordID)
        insert into LOC_Record(RecordID, ListNumber, [Location], PullDate, PullTime, Borrower, Notes, [Status], [IsDelete], [IsUserSave])
        values(@RecordID, @pullListID, @location, @pullDate, @pullTime, @Borrower, @notes, 0, 0, 0);
end");
            // @RecordID is the pull request's own key, stored in both LOC_PullList and LOC_Record.
            // The patient is found through @chartNumber instead.
            result.Parameters.Include(new cParameter("@RecordID", DbType.Int32, -1, recordID));
            result.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            result.Parameters.Include(new cParameter("@Borrower", DbType.Int32, -1, borrower));
            result.Parameters.Include(new cParameter("@notes", DbType.String, 250, notes));
            result.Parameters.Include(new cParameter("@pullListID", DbType.String, 50, pullListID));
            result.Parameters.Include(new cParameter("@pullDate", DbType.String, 50, pullDate));
            // @pullTime is both the stored request time and part of the key of the duplicate
            // check.
            result.Parameters.Include(new cParameter("@pullTime", DbType.String, 50, pullTime));
            result.Parameters.Include(new cParameter("@location", DbType.Int32, -1, location));
            return result;
        }
    }
}
