/*
 * Execute runs the batch from Command through RetrieveStatement and reads the resolved volume ID
 * from the first cell of the result. The batch keeps the supplied volume ID only if that volume
 * still exists. Failing that, it uses the patient's highest-numbered volume, or creates a new one.
 * It then links the visit and widens the volume's date range, marks the care type in VOL_Content
 * and fills the storage locations once. When any of these steps changed something, it writes an
 * audit row.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    using System;
    using System.Data;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using LORLANIX.Common;
    /// <summary>
    /// Finds or creates the patient's chart volume, widens its date range to cover the visit, and
    /// notes the care type and storage locations.
    /// </summary>
    internal static class cUpdateVolume
    {
        /// <summary>
        /// This returns the volume ID the statement resolved. If the query fails or returns no
        /// rows, the passed-in ID comes back unchanged.
        /// </summary>
        public static long Execute(string recordID, string visitID, long volumeID, string[] fields)
        {
            try
            {
                IDataAccess access = cDataAccess.GetInstance();
                ICommand cmd = Command(recordID, visitID, volumeID, fields);
                using (DataSet ds = access.RetrieveStatement(cmd))
                {
                    // The final select @VolumeID is the batch's only result set, because the
                    // earlier selects only assign variables. Row 0, column 0 therefore holds the
                    // resolved ID.
                    if ((ds != null) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // This is also how a caller learns the key that NewRecordKey issued when
                        // the batch created a new volume.
                        volumeID = cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());                      
                    }
                }
                ((IDisposable)cmd).Dispose();
            }
            catch { }
            return volumeID;
        }
        /// <summary>
        /// fields: 0 care type, 1–2 date range, 3–4 permanent and current location interchange
        /// codes.
        /// </summary>
        private static ICommand Command(string recordID, string visitID, long volumeID, string[] fields)
        {
            // Only one of the six care-type variables gets a value. The rest stay null and are
            // stored as nulls when VOL_Content is first inserted. The date range only grows: a
            // stored range of day 3 to day 10 with an incoming day 1 to day 5 becomes day 1 to day
            // 10. Existing locations are replaced only when both stored ones are empty and at
            // least one incoming code resolved. Each @@ROWCOUNT test reads the statement just
            // before it, and any reported change, or a newly created volume, causes one audit row.
            cCommand result = new cCommand(eCommandType.TextAdHocQuery, @"
--declare @VolumeID      int
declare @DAD int
declare @NACRS int
declare @VALREFEN int
declare @MDS int
declare @MHRS int
declare @needLog int
declare @locPerm int
declare @locCurr int
declare @Outpatient int

set nocount on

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
else if @CareType = 2050000
    set @Outpatient = 8071

if @VolumeID > 0
begin
    if not exists (select * from VOL_Record where RecordID = @VolumeID)
        set @VolumeID = 0
end

if isnull(@VolumeID, 0) = 0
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

    insert into [dbo].[VOL_Record]([RecordID], [RegionID], [HospitalID], [PatientID], [IsSubVolume], [VolumeType], [VolumeNumber], [VolumeBarCode], [ValidFrom], [ValidTo], [IsDelete], [IsUserSave], [UserDescription], LatestVisitID, AbstractID)
    values(@VolumeID, 0, 0, @PatientID, 0, 8012, '  000001', '', @DateFrom, @DateTo, 0, 0, 'Created by HL7', @VisitID, @VisitID)
    set @needLog = 1
end
else if @VisitID > 0
begin
    Update VOL_Record
    set LatestVisitID = @VisitID,
        AbstractID = @VisitID,
        ValidFrom = (case when isnull(ValidFrom, '') > @DateFrom then @DateFrom else ValidFrom end),
        ValidTo = (case when isnull(ValidTo, '') < @DateTo then @DateTo else ValidTo end)
    where RecordID = @VolumeID and (isnull(AbstractID, 0) <> @VisitID or isnull(ValidTo, '') < @DateTo or isnull(ValidFrom, '') > @DateFrom)
    if @@ROWCOUNT > 0 set @needLog = 1
end

if not exists (select * from [dbo].[VOL_Content] where RecordID = @VolumeID)
    insert into [dbo].[VOL_Content]([RecordID], [DAD], [NACRS], [VALREFEN], [MDS], [MHRS], [Outpatient])
    values(@VolumeID, @DAD, @NACRS, @VALREFEN, @MDS, @MHRS, @Outpatient)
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
else if @CareType = 2050000
    Update [dbo].[VOL_Content]
    set [Outpatient] = 8071
    where RecordID = @VolumeID and isnull([Outpatient], 0) <> 8071
    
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

set nocount off
select @VolumeID
");
            // The patient ID is bound from recordID.
            result.Parameters.Include(new cParameter("@PatientID", DbType.Int32, -1, recordID));
            // @VisitID becomes both LatestVisitID and AbstractID. A value of 0 or less skips the
            // update of an existing volume.
            result.Parameters.Include(new cParameter("@VisitID", DbType.Int32, -1, visitID));
            // A volume ID that is no longer in VOL_Record is treated as 0, so the lookup falls
            // back to the patient's volumes.
            result.Parameters.Include(new cParameter("@VolumeID", DbType.Int32, -1, volumeID));
            // CareType picks which single VOL_Content column is set. Any other value sets none of
            // them.
            result.Parameters.Include(new cParameter("@CareType", DbType.Int32, -1, fields[0]));
            // DateFrom and DateTo are compared as text with ValidFrom and ValidTo, so they need a
            // format that sorts the same way the dates do.
            result.Parameters.Include(new cParameter("@DateFrom", DbType.String, 50, fields[1]));
            result.Parameters.Include(new cParameter("@DateTo", DbType.String, 50, fields[2]));
            // PermLoc and CurrLoc are interchange codes. Each resolves to the matching location
            // with the latest ValidTo, or to null when none matches.
            result.Parameters.Include(new cParameter("@PermLoc", DbType.String, 50, fields[3]));
            result.Parameters.Include(new cParameter("@CurrLoc", DbType.String, 50, fields[4]));
            return result;
        }
    }
}
