/*
 * Copies an existing record into a new one inside one SQL batch. The batch first jumps to
 * ExitNoAdd if a VH_Record already has LinkID equal to the given id and AppID 200003, 200005,
 * 200006 or 200007. Otherwise it takes a new key from NewRecordKey and copies the source rows of
 * VH_Record, VH_Demographic, VH_Status, VH_Visit, CCRS_Abstract, CCRS_SecA, CCRS_SecAA and
 * CCRS_SecAD under that key. Execute returns nothing, so a skipped copy is not reported to the
 * caller.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cCreate_FullAdmission_CCRS
{
    public static void Execute(long linkID) => cDataAccess.GetInstance().ExecuteNonQuery(Command(linkID));

    private static ICommand Command(long linkID)
    {
        // The existence check means a second run that finds such a linked record inserts nothing.
        // @A1 is the source visit's AdmitDate, converted by dbo.ConvertToDate, plus 14 days. Style
        // 111 writes @A1 as yyyy/mm/dd into the new UserCode, VisitDate and CCRS_SecA.A3. The new
        // VH_Record row gets AppID 200005, AppLink 7031, AssessmentType 26043, IsUserSave 0 and
        // IsCurrent 0. Status flags are set to fixed values, FileCreateDate is null, and visit and
        // discharge times are blanked. CCRS_SecAA.Y1 holds the new key. Each insert selects by
        // RecordID = @LinkID, so a table without a source row gets no copy.
        var cmdTest = new cCommand(eCommandType.StoredProcedure,
            @"

if exists (select * from VH_Record with (nolock) where VH_Record.LinkID = @LinkID and VH_Record.AppID in (200003, 200005, 200006, 200007))
    goto ExitNoAdd

declare @A1 datetime
declare @newID int

set @A1 = dateadd(day, 14, dbo.ConvertToDate((select AdmitDate from VH_Visit where RecordID = @LinkID)))
exec @newID = NewRecordKey 

insert into [dbo].[VH_Record]([RecordID], [AppType], [AppID], [AppLink], [LinkID], [RegionID], [HospitalID], [PatientID], [ChartNumber], [VolumeID], [IsDelete], [ChartNumberT], [AssessmentType], [IsProfile], [IsUserSave], [UserCode], [UserDescription], [RegionPatientID], [FixChartNumber], [UniversalEpisodeIdentifier], [DeleteReason], [IsCurrent], [HospitalAccountRecord])
select [RecordID] = @newID, [AppType], 
    [AppID] = 200005, [AppLink] = 7031, [LinkID], [RegionID], [HospitalID], [PatientID], [ChartNumber], [VolumeID], [IsDelete], [ChartNumberT], 
    [AssessmentType] = 26043, 
    [IsProfile], [IsUserSave] = 0, 
    [UserCode] = convert(varchar(10), @A1, 111), 
    [UserDescription], [RegionPatientID], [FixChartNumber], [UniversalEpisodeIdentifier], [DeleteReason], [IsCurrent] = 0, [HospitalAccountRecord]
from [dbo].[VH_Record]
where RecordID = @LinkID

insert into [dbo].[VH_Demographic]([RecordID], [DeathIndicator], [HealthCareNumber], [HCNVersion], [HCNProvince], [Gender], [BirthDate], [PostalCode], [MaidenName], [LastName], [MiddleName], [FirstName], [tAppType])
select [RecordID] = @newID, [DeathIndicator], [HealthCareNumber], [HCNVersion], [HCNProvince], [Gender], [BirthDate], [PostalCode], [MaidenName], [LastName], [MiddleName], [FirstName], [tAppType]
from [dbo].[VH_Demographic]
where RecordID = @LinkID

insert into [dbo].[VH_Status]([RecordID], [IsValid], [IsComplete], [IsFileCreate], [IsCorrect], [FileCreateDate], [tAppType], [IsCustomValid], [IsLiteSubmit])
select [RecordID] = @newID, [IsValid] = 27081, [IsComplete] = 27085, [IsFileCreate] = 27090, [IsCorrect] = 27091, [FileCreateDate] = null, [tAppType], [IsCustomValid] = 0, [IsLiteSubmit] = 0
from [dbo].[VH_Status]
where RecordID = @LinkID

insert into [dbo].[VH_Visit]([RecordID], [InstitutionNumber], [VisitDate], [VisitTime], [AdmitDate], [AdmitTime], [DischargeDate], [DischargeTime], [EncounterNumber], [EncounterSequence], [RegisterNumber], [SecondChartRegisterNumber], [MaternalNewbornChart], [MISCode], [VisitNurseArea], [AttendingPhysician], [ReferringProvider], [DiagnosisCode], [InterventionCode], [tAppType])
select [RecordID] = @newID, [InstitutionNumber], [VisitDate] = convert(varchar(10), @A1, 111), [VisitTime] = '', [AdmitDate], [AdmitTime] = '', [DischargeDate] = '', [DischargeTime] = '', [EncounterNumber], [EncounterSequence], [RegisterNumber], [SecondChartRegisterNumber], [MaternalNewbornChart], [MISCode], [VisitNurseArea], [AttendingPhysician], [ReferringProvider], [DiagnosisCode], [InterventionCode], [tAppType]
from [dbo].[VH_Visit]
where RecordID = @LinkID

insert into [dbo].[CCRS_Abstract]([RecordID], [SensitivityLevel], [ResidenceCode])
select [RecordID] = @newID, [SensitivityLevel], [ResidenceCode]
from [dbo].[CCRS_Abstract]
where RecordID = @LinkID

insert into [dbo].[CCRS_SecA]([RecordID], [NursingArea], [RoomNumber], [MaritalStatus], [A7a], [A7b], [A7c], [A7d], [A7e], [A7f], [A7g], [A7h], [A7I], [A7j], [A7k], [A9All], [A9a], [A9b], [A9c], [A9d], [A9e], [A9f], [A10All], [A10a], [A10b], [A10c], [A10d], [A10e], [A10f], [A10g], [A10h], [A11a], [A11b], [A12a], [A12b], A3)
select [RecordID] = @newID, [NursingArea], [RoomNumber], [MaritalStatus], [A7a], [A7b], [A7c], [A7d], [A7e], [A7f], [A7g], [A7h], [A7I], [A7j], [A7k], [A9All], [A9a], [A9b], [A9c], [A9d], [A9e], [A9f], [A10All], [A10a], [A10b], [A10c], [A10d], [A10e], [A10f], [A10g], [A10h], [A11a], [A11b], [A12a], [A12b], A3 = convert(varchar(10), @A1, 111)
from [dbo].[CCRS_SecA]
where RecordID = @LinkID

insert into [dbo].[CCRS_SecAA]([RecordID], [AA1], [BirthDateEstimated], [AA4a], [AA4b], [AA4c], [Y1], [Y2], [Y3])
select [RecordID] = @newID, [AA1], [BirthDateEstimated], [AA4a], [AA4b], [AA4c], [Y1] = @newID, [Y2] = 26002, [Y3] = 26055
from [dbo].[CCRS_SecAA]
where RecordID = @LinkID

insert into [dbo].[CCRS_SecAD]([RecordID], [AD1], [AD2], [AD4])
select [RecordID] = @newID, [AD1], [AD2], [AD4]
from [dbo].[CCRS_SecAD]
where RecordID = @LinkID

ExitNoAdd:
", "");

        // The long id is sent as DbType.Int32, so it has to fit in a 32-bit integer.
        cmdTest.Parameters.Include(new cParameter("@linkID", DbType.Int32, 50, linkID));

        return cmdTest;
    }
}
