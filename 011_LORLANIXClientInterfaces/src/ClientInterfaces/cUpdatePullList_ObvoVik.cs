/*
 * Adds a volume to a pull list with one parameterized SQL batch. The batch first finds or creates
 * the pull-list header row and then adds the volume line beneath it.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Records a chart volume on a pull list. Database errors are passed on to the caller.
    /// </summary>
    internal static class cUpdatePullList_ObvoVik
    {
        public static void Execute(long volumeID, string pullListID, long location, string pullDate, string pullTime)
        {
            cDataAccess.GetInstance().ExecuteNonQuery(Command(volumeID, pullListID, location, pullDate, pullTime));
        }

        /// <summary>
        /// Command for Execute.
        /// </summary>
        /// <returns>A cCommand with the command string and parameters needed.</returns>
        private static ICommand Command(long volumeID, string pullListID, long location, string pullDate, string pullTime)
        {
            // The batch picks the newest LOC_Record, the one with the highest RecordID, that has
            // the same list number, location and pull date. If none exists, it takes a key from
            // NewRecordKey and inserts a header with zero or empty defaults and the given pull
            // time. The LOC_PullList line is inserted only if that record has no row for the same
            // volume and request time, so repeating a call with identical arguments adds nothing.
            cCommand aCommand = new cCommand(eCommandType.ParameterizedQuery,
                @"
declare @RecordID int
declare @PatientID int
declare @insert int

set @RecordID = (select top 1 RecordID from LOC_Record where ListNumber = @pullListID and Location = @location and PullDate = @pullDate order by RecordID desc);

if isnull(@RecordID, 0) = 0
begin
    exec @RecordID = [dbo].[NewRecordKey] 
    insert into LOC_Record([RecordID], [RegionID], [HospitalID], [ListNumber], [Location], [PullDate], [PullTime], [Borrower], [RequestPriority], [Notes], [Status], [IsDelete], [IsUserSave])
    values(@RecordID, 0, 0, @pullListID, @location, @pullDate, @pullTime, 0, 0, '', 0, 0, 0)
end

if not exists (select * from [dbo].[LOC_PullList] where RecordID = @RecordID and VolumeID = @VolumeID and RequestTime = @pullTime)
    insert into LOC_PullList(RecordID, VolumeID, RequestTime, [Status], [IsReturned], [IsDelete], LoanNote)
    values(@RecordID, @VolumeID, @pullTime, 0, 0, 0, '');

");
            // Integer parameters are given size -1 and string parameters size 50. Their names must
            // match the @ variables used in the batch.
            aCommand.Parameters.Include(new cParameter("@VolumeID", System.Data.DbType.Int32, -1, volumeID));
            aCommand.Parameters.Include(new cParameter("@pullListID", System.Data.DbType.String, 50, pullListID));
            aCommand.Parameters.Include(new cParameter("@pullDate", System.Data.DbType.String, 50, pullDate));
            aCommand.Parameters.Include(new cParameter("@pullTime", System.Data.DbType.String, 50, pullTime));
            aCommand.Parameters.Include(new cParameter("@location", System.Data.DbType.Int32, -1, location));

            return aCommand;
        }
    }
}
