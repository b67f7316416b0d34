/*
 * Finds, adopts or creates the patient's volume record for a visit and returns its ID. Execute
 * builds a parameterised ad hoc SQL batch through Command, runs it with the shared data-access
 * instance and reads the single value the batch selects at its end. The batch also records the
 * visit on the volume, marks the care type in VOL_Content and fills unset locations in
 * VOL_Management. It writes an audit row when any of these changed. Any failure leaves the
 * caller's volume ID as the result.
 */
using System;
using System.Linq;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Results;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.LayoutPostFill {
	internal static class cUpdateVolumeAltaZa {
		/// <summary>
		/// fields must hold at least five entries, in the order care type, date from, date to,
		/// permanent location, current location. A shorter array throws inside the try, and the
		/// method then returns volumeID unchanged.
		/// </summary>
		public static long Execute(string recordID, string visitID, long volumeID, string[] fields) {
			try {
				IDataAccess db = cDataAccess.GetInstance();
				using (ICommand cmd = Command(recordID, visitID, volumeID, fields)) {
					using (DataSet data = db.RetrieveStatement(cmd)) {
						// The batch ends with select @VolumeID, so the first cell of the first
						// table is the resolved ID; a null data set keeps the incoming value.
						if(data != null && data.Tables[0].Rows.Count >= 0)
							volumeID = cCommonMethods.ParseLong(data.Tables[0].Rows[0][0].ToString());
					}
				}
			} catch { }
			return volumeID;
		}

		private static ICommand Command(string recordID, string visitID, long volumeID, string[] fields) {
			// The batch resolves the volume in this order. A passed ID is kept only if that
			// record's VolumeNumber starts with SC; otherwise the patient's SC volume with the
			// highest VolumeNumber is taken; otherwise an unlocated volume numbered '  000001' is
			// renamed SC000001 and given the permanent location; otherwise a new record key is
			// inserted as SC000001. For an existing volume and a positive visit, the visit is
			// recorded, and ValidFrom and ValidTo are only ever widened toward @DateFrom and
			// @DateTo. The care type picks which single VOL_Content column gets its marker; an
			// unmatched care type leaves all six unset.
			cCommand command = new cCommand(eCommandType.TextAdHocQuery, @"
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
    if not exists (select r.RecordID
            from VOL_Record r
            where r.RecordID = @VolumeID and VolumeNumber like 'SC%')
        set @VolumeID = 0
end
set @LocPerm = (select top 1 l.RecordID from LU_LOC_Location l inner join LU_LOC_Location_Interchange x on l.RecordID = x.RecordID where x.InterchangeCode = @PermLoc order by l.ValidTo desc)
set @locCurr =  @LocPerm --(select top 1 l.RecordID from LU_LOC_Location l inner join LU_LOC_Location_Interchange x on l.RecordID = x.RecordID where x.InterchangeCode = @CurrLoc order by l.ValidTo desc)

if isnull(@VolumeID, 0) = 0
    select top 1 @VolumeID = RecordID
    from VOL_Record  
    where PatientID = @PatientID and VolumeNumber like 'SC%'
    order by VolumeNumber desc -- Use the latest VolumnNumber, not the dates.

if isnull(@VolumeID, 0) = 0
begin
    select top 1 @VolumeID = r.RecordID
    from VOL_Record r
        left join VOL_Management m on r.RecordID = m.RecordID
    where PatientID = @PatientID and VolumeNumber = '  000001'
        and isnull(m.PermanentLocation, 0) = 0 and isnull(CurrentLocation, 0) = 0
    
    if(@VolumeID > 0)
    begin
        Update VOL_Record
        set VolumeNumber = 'SC000001'
        where RecordID = @VolumeID
        if @LocPerm > 0
            Update VOL_Management 
            set PermanentLocation = @LocPerm, 
                CurrentLocation = @LocPerm
            where RecordID = @VolumeID
        set @needLog = 1
    end
end

if isnull(@VolumeID, 0) = 0
begin
    -- No volumes found and Need to create a new volume...
    exec @VolumeID = [dbo].[NewRecordKey] 

    insert into [dbo].[VOL_Record]([RecordID], [RegionID], [HospitalID], [PatientID], [IsSubVolume], [VolumeType], [VolumeNumber], [VolumeBarCode], [ValidFrom], [ValidTo], [IsDelete], [IsUserSave], [UserDescription], LatestVisitID, AbstractID)
    values(@VolumeID, 0, 0, @PatientID, 0, 8012, 'SC000001', '', @DateFrom, @DateTo, 0, 0, 'Created by HL7', @VisitID, @VisitID)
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
			cParameter parameter;
			// Record, visit and volume IDs are bound to Int32 parameters, and the four text values
			// are bound as strings of up to 50 characters; recordID and visitID are passed in as
			// the strings given.
			parameter = new cParameter("@PatientID", DbType.Int32, -1, recordID);
			command.Parameters.Include(parameter);
			parameter = new cParameter("@VisitID", DbType.Int32, -1, visitID);
			command.Parameters.Include(parameter);
			parameter = new cParameter("@VolumeID", DbType.Int32, -1, volumeID);
			command.Parameters.Include(parameter);
			// fields[0] must be one of the six care-type numbers the batch tests, such as 10000 or
			// 30000, for a content column to be marked.
			parameter = new cParameter("@CareType", DbType.Int32, -1, fields[0]);
			command.Parameters.Include(parameter);
			// @DateFrom and @DateTo also become ValidFrom and ValidTo of a newly inserted volume.
			parameter = new cParameter("@DateFrom", DbType.String, 50, fields[1]);
			command.Parameters.Include(parameter);
			parameter = new cParameter("@DateTo", DbType.String, 50, fields[2]);
			command.Parameters.Include(parameter);
			parameter = new cParameter("@PermLoc", DbType.String, 50, fields[3]);
			command.Parameters.Include(parameter);
			parameter = new cParameter("@CurrLoc", DbType.String, 50, fields[4]);
			command.Parameters.Include(parameter);

			// The caller disposes the returned command through its using block.
			return command;
		}

	}
}
