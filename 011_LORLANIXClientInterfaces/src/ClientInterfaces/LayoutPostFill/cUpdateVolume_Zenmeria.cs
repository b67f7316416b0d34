/*
 * Makes sure a patient's latest volume record exists and matches an incoming care type and its
 * locations, using one ad hoc SQL batch. Execute builds the command through Command and runs it
 * once through the shared data-access instance. The batch picks the patient's volume with the
 * highest VolumeNumber and creates one if none exists. It then inserts or patches that volume's
 * content and management rows. An audit row is written only when a volume was created or one of
 * those later statements reported affected rows.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    internal static class cUpdateVolume_Zenmeria
    {
        /// <summary>
        /// recordID is the patient ID. fields is positional: care type, valid-from date, valid-to
        /// date, permanent location code, current location code.
        /// </summary>
        public static void Execute(string recordID, string[] fields)
        {
            // Any exception, including an IndexOutOfRangeException when fields has fewer than five
            // entries, is caught and dropped, so the caller cannot tell whether the volume was
            // touched.
            try
            {
                cDataAccess.GetInstance().ExecuteNonQuery(Command(recordID, fields));
            }
            catch
            {

            }
        }

        private static ICommand Command(string recordID, string[] fields)
        {
            // Each known CareType maps to one content column and a fixed value; for example, 30000
            // sets NACRS to 8042. An existing content row gets only that column set, and only if
            // its value differs. Location codes resolve to the LU_LOC_Location record with the
            // latest ValidTo. Management locations are filled only when both stored locations are
            // empty or zero.
            var cmd = new cCommand(eCommandType.TextAdHocQuery,
                        @"
declare @VolumeID      int
declare @DAD int
declare @NACRS int
declare @VALREFEN int
declare @MDS int
declare @MHRS int
declare @needLog int
declare @locPerm int
declare @locCurr int

set @needLog = 0
if @CareType = 10000
    set @DAD = 8031
else if @CareType = 30000
    set @NACRS = 8042
else if @CareType = 100000
    set @VALREFEN = 8046
else if @CareType = 200000
    set @MDS = 8051
else if @CareType = 300000
    set @MHRS = 8056

select top 1 @VolumeID = RecordID
from VOL_Record  
where PatientID = @PatientID 
order by VolumeNumber desc -- Use the latest VolumnNumber, not the dates.

set @LocPerm = (select top 1 l.RecordID from LU_LOC_Location l inner join LU_LOC_Location_Interchange x on l.RecordID = x.RecordID where x.InterchangeCode = @PermLoc order by l.ValidTo desc)
set @locCurr = (select top 1 l.RecordID from LU_LOC_Location l inner join LU_LOC_Location_Interchange x on l.RecordID = x.RecordID where x.InterchangeCode = @CurrLoc order by l.ValidTo desc)

if isnull(@VolumeID, 0) = 0
begin
    -- No volumes found and Need to create a new volume...
    exec @VolumeID = [dbo].[NewRecordKey] 

    insert into [dbo].[VOL_Record]([RecordID], [RegionID], [HospitalID], [PatientID], [IsSubVolume], [VolumeType], [VolumeNumber], [VolumeBarCode], [ValidFrom], [ValidTo], [IsDelete], [IsUserSave], [UserDescription])
    values(@VolumeID, 0, 0, @PatientID, 0, 8012, '  000001', '', @DateFrom, @DateTo, 0, 0, 'Created by HL7')
    set @needLog = 1
end

if not exists (select * from [dbo].[VOL_Content] where RecordID = @VolumeID)
    insert into [dbo].[VOL_Content]([RecordID], [DAD], [NACRS], [VALREFEN], [MDS], [MHRS])
    values(@VolumeID, @DAD, @NACRS, @VALREFEN, @MDS, @MHRS)
else if @CareType = 10000
    Update [dbo].[VOL_Content]
    set [DAD] = 8031
    where RecordID = @VolumeID and isnull([DAD], 0) <> 8031
else if @CareType = 30000
    Update [dbo].[VOL_Content]
    set [NACRS] = 8042
    where RecordID = @VolumeID and isnull([NACRS], 0) <> 8042
else if @CareType = 100000
    Update [dbo].[VOL_Content]
    set [VALREFEN] = 8046
    where RecordID = @VolumeID and isnull([VALREFEN], 0) <> 8046
else if @CareType = 200000
    Update [dbo].[VOL_Content]
    set [MDS] = 8051
    where RecordID = @VolumeID and isnull([MDS], 0) <> 8051
else if @CareType = 300000
    Update [dbo].[VOL_Content]
    set [MHRS] = 8056
    where RecordID = @VolumeID and isnull([MHRS], 0) <> 8056
    
if @@ROWCOUNT > 0
    set @needLog = 1

if not exists (select * from [dbo].[VOL_Management] where RecordID = @VolumeID)
    insert into [dbo].[VOL_Management]([RecordID], [PermanentLocation], [CurrentLocation])
    values(@VolumeID, @locPerm, @locCurr)
else if @locPerm > 0 or @locCurr > 0
    Update [dbo].[VOL_Management]
    set [PermanentLocation] = @locPerm,
        [CurrentLocation] = @locCurr
    where RecordID = @VolumeID 
    and isnull([PermanentLocation], 0) = 0 and isnull([CurrentLocation], 0) = 0

if @@ROWCOUNT > 0
    set @needLog = 1

if @needLog = 1
	insert [dbo].[AUD_OperationAudit]([AuditID], [ModuleOwner], [ModuleType], [AppID], [RecordID], [UserID], [Successful], [Operation], [OperationTime])
    select newid(), 13, 2040000, 2040000, @VolumeID, 6, 1, 4, getdate()
", "");

            // recordID is bound as the patient ID, which is used both to find and to create the
            // volume.
            cmd.Parameters.Include(new cParameter("@PatientID", DbType.Int32, -1, recordID));
            cmd.Parameters.Include(new cParameter("@CareType", DbType.Int32, -1, fields[0]));
            // The dates are passed as strings and are used only as ValidFrom and ValidTo when a
            // new volume is inserted.
            cmd.Parameters.Include(new cParameter("@DateFrom", DbType.String, 20, fields[1]));
            cmd.Parameters.Include(new cParameter("@DateTo", DbType.String, 100, fields[2]));
            // Location codes are matched against InterchangeCode. A code with no match leaves its
            // location variable null.
            cmd.Parameters.Include(new cParameter("@PermLoc", DbType.String, 50, fields[3]));
            cmd.Parameters.Include(new cParameter("@CurrLoc", DbType.String, 100, fields[4]));

            return cmd;
        }
    }
}
