/*
 * Copies one stored record, named by recordID, into a new record under newID by queuing one INSERT
 * ... SELECT per table, then marks the source record as no longer current and writes two audit
 * rows. Execute builds every statement through the private Command_ helpers, and each helper binds
 * the IDs as string parameters. Execute then hands the whole list to the shared data-access
 * instance in a single ExecuteStatements call. The copies are not verbatim: the VH_Record row gets
 * fixed AppID, AppLink, AssessmentType, IsUserSave and IsCurrent values, and values that parse as
 * dates in UserCode, VisitDate and the SecA A3 column are moved 14 days later. The caller only
 * sees a bool, and any exception becomes false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.ClientInterfaces;

/// <summary>
/// Holds no state. Every call builds a fresh command list, so concurrent calls share nothing in
/// this class beyond the instance returned by cDataAccess.GetInstance().
/// </summary>
public static class cSaveRecord_MDS_Full_01_ForA01
{
    /// <summary>
    /// recordID selects the source rows and newID becomes the RecordID of every inserted row.
    /// Nothing here checks that newID is unused or differs from recordID, so that is left to the
    /// caller and to the database.
    /// </summary>
    public static bool Execute(long recordID, long newID)
    {
        // Commands are included in the order listed, so this sequence is the order handed to
        // ExecuteStatements: record and header tables first, then the CCRS sections, then the
        // current-flag update and the two audit inserts.
        ICommands iCommands = new cCommands();
        iCommands.Include(Command_VH_Record(recordID, newID));
        iCommands.Include(Command_VH_Demographic(recordID, newID));
        iCommands.Include(Command_VH_Status(recordID, newID));
        iCommands.Include(Command_VH_Visit(recordID, newID));
        iCommands.Include(Command_CCRS_Abstract(recordID, newID));
        iCommands.Include(Command_CCRS_Ancillary(recordID, newID));
        iCommands.Include(Command_CCRS_BasicOption(recordID, newID));
        iCommands.Include(Command_CCRS_Project(recordID, newID));
        iCommands.Include(Command_CCRS_SecA(recordID, newID));
        iCommands.Include(Command_CCRS_SecAA(recordID, newID));
        iCommands.Include(Command_CCRS_SecAB(recordID, newID));
        iCommands.Include(Command_CCRS_SecAC(recordID, newID));
        iCommands.Include(Command_CCRS_SecAD(recordID, newID));
        iCommands.Include(Command_CCRS_Signature(recordID, newID));
        iCommands.Include(Command_CCRS_UserDefinedSet1(recordID, newID));
        iCommands.Include(Command_CCRS_UserDefinedSet2(recordID, newID));
        iCommands.Include(Command_CCRS_UserDefinedSet3(recordID, newID));
        iCommands.Include(Command_CCRS_UserDefinedSet4(recordID, newID));
        iCommands.Include(Command_CCRS_UserDefinedSet5(recordID, newID));
        // Included after the copies, yet it only changes the source row. The new VH_Record row
        // carries RecordID @NewID and AppID 200005, and neither matches this statement's WHERE
        // clause.
        iCommands.Include(Command_SetIsCurrentFlag(recordID, newID));
        // Both audit inserts read no source table, so they add one row each even when no source
        // record exists and every copy inserted zero rows.
        iCommands.Include(Command_AUD_OperationAudit(recordID, newID));
        iCommands.Include(Command_AUD_RecordUpdateHistory(recordID, newID));
        try
        {
            // Every statement in the list goes through one call. Whether statements that already
            // ran stay applied after a later one fails depends on ExecuteStatements.
            cDataAccess.GetInstance().ExecuteStatements(iCommands);
            return true;
        }
        catch
        {
            // Any exception is swallowed and only false reaches the caller, so the cause of a
            // failure is lost at this point.
            return false;
        }
    }

    /// <summary>
    /// Only a source row whose AppID is 200000 is copied. If there is none, zero rows are inserted,
    /// but the other table copies still run because they filter on RecordID alone.
    /// </summary>
    private static ICommand Command_VH_Record(long recordID, long newID)
    {
        // UserCode is shifted only when ISDATE accepts it. It is cast to datetime, moved 14 days
        // later and written back with style 111, which is yyyy/mm/dd. A date in the last days of a
        // month therefore rolls into the next month, and any time part is dropped. A value ISDATE
        // rejects, such as an arbitrary code, is copied unchanged.
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "\r\nInsert into VH_Record([RecordID], [AppType], [AppID], [AppLink], [LinkID], [RegionID], [HospitalID], [PatientID], [ChartNumber], [VolumeID], [IsDelete], [ChartNumberT], \r\n    [AssessmentType], [IsUserSave], [UserCode], [UserDescription], [RegionPatientID], [FixChartNumber], [UniversalEpisodeIdentifier], [IsCurrent], [HospitalAccountRecord])\r\nselect [RecordID] = @NewID, [AppType], [AppID] = 200005, [AppLink] = 7031, [LinkID], [RegionID], [HospitalID], [PatientID], [ChartNumber], [VolumeID], [IsDelete], [ChartNumberT], \r\n    [AssessmentType] = 26043, [IsUserSave] = 0, \r\n    [UserCode] = (case when isdate(UserCode) = 1 then convert(varchar(50), dateadd(day, 14, cast(UserCode as datetime)), 111) else UserCode end), \r\n    [UserDescription], [RegionPatientID], [FixChartNumber], [UniversalEpisodeIdentifier], [IsCurrent] = 1, [HospitalAccountRecord]\r\nfrom VH_Record\r\nwhere RecordID = @RecordID and AppID = 200000\r\n", "");
        // Both IDs travel as decimal strings of declared size 50. A long needs at most 20
        // characters (19 digits plus a sign), so the text always fits.
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// A straight copy of every demographic row with the source RecordID. Only RecordID is
    /// replaced, and no AppID filter applies here.
    /// </summary>
    private static ICommand Command_VH_Demographic(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into VH_Demographic([RecordID], [DeathIndicator], [HealthCareNumber], [HCNVersion], [HCNProvince], [Gender], [BirthDate], [PostalCode], [MaidenName], [LastName], [MiddleName], [FirstName], [tAppType])\r\nselect [RecordID] = @NewID, [DeathIndicator], [HealthCareNumber], [HCNVersion], [HCNProvince], [Gender], [BirthDate], [PostalCode], [MaidenName], [LastName], [MiddleName], [FirstName], [tAppType]\r\nfrom VH_Demographic\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// The status flags and FileCreateDate are copied unchanged, so the new record starts with the
    /// same validity and file-creation state as the source.
    /// </summary>
    private static ICommand Command_VH_Status(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into VH_Status([RecordID], [IsValid], [IsComplete], [IsFileCreate], [IsCorrect], [FileCreateDate], [tAppType], [IsCustomValid], [IsLiteSubmit])\r\nselect [RecordID] = @NewID, [IsValid], [IsComplete], [IsFileCreate], [IsCorrect], [FileCreateDate], [tAppType], [IsCustomValid], [IsLiteSubmit]\r\nfrom VH_Status\r\nwhere RecordID = @RecordID\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Every visit row of the source is copied, and only VisitDate is moved 14 days later.
    /// </summary>
    private static ICommand Command_VH_Visit(long recordID, long newID)
    {
        // VisitDate uses the same ISDATE test, 14-day DATEADD and style-111 output as UserCode.
        // VisitTime, AdmitDate and AdmitTime are copied untouched, so the admit date keeps its old
        // value while the visit date moves.
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into [dbo].[VH_Visit]([RecordID], [InstitutionNumber], [VisitDate], [VisitTime], [AdmitDate], [AdmitTime], [EncounterNumber], [EncounterSequence], \r\n    [RegisterNumber], [SecondChartRegisterNumber], [MaternalNewbornChart], [MISCode], [VisitNurseArea], [AttendingPhysician], [ReferringProvider], [DiagnosisCode], [InterventionCode], [tAppType])\r\nselect [RecordID] = @NewID, [InstitutionNumber], [VisitDate] = (case when isdate([VisitDate]) = 1 then convert(varchar(50), dateadd(day, 14, cast([VisitDate] as datetime)), 111) else [VisitDate] end), \r\n    [VisitTime], [AdmitDate], [AdmitTime], [EncounterNumber], [EncounterSequence], [RegisterNumber], [SecondChartRegisterNumber], [MaternalNewbornChart], [MISCode], [VisitNurseArea], [AttendingPhysician], [ReferringProvider], [DiagnosisCode], [InterventionCode], [tAppType]\r\nfrom [dbo].[VH_Visit]\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    private static ICommand Command_CCRS_Abstract(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_Abstract([RecordID], [SiteNumber], [SensitivityLevel], [ResidenceCode])\r\nselect [RecordID] = @NewID, [SiteNumber], [SensitivityLevel], [ResidenceCode]\r\nfrom CCRS_Abstract\r\nwhere RecordID = @RecordID\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Copies the seventeen ancillary fields unchanged. The trailing blank lines in the SQL text
    /// have no effect on the statement.
    /// </summary>
    private static ICommand Command_CCRS_Ancillary(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_Ancillary([RecordID], [AncillaryField1], [AncillaryField2], [AncillaryField3], [AncillaryField4], [AncillaryField5], [AncillaryField6], [AncillaryField7], [AncillaryField8], [AncillaryField9], [AncillaryField10], [AncillaryField11], [AncillaryField12], [AncillaryField13], [AncillaryField14], [AncillaryField15], [AncillaryField16], [AncillaryField17])\r\nselect [RecordID] = @NewID, [AncillaryField1], [AncillaryField2], [AncillaryField3], [AncillaryField4], [AncillaryField5], [AncillaryField6], [AncillaryField7], [AncillaryField8], [AncillaryField9], [AncillaryField10], [AncillaryField11], [AncillaryField12], [AncillaryField13], [AncillaryField14], [AncillaryField15], [AncillaryField16], [AncillaryField17]\r\nfrom CCRS_Ancillary\r\nwhere RecordID = @RecordID \r\n\r\n\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Copies the nineteen basic-option columns unchanged under the new RecordID.
    /// </summary>
    private static ICommand Command_CCRS_BasicOption(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_BasicOption([RecordID], [BasicOption1], [BasicOption2], [BasicOption3], [BasicOption4], [BasicOption5], [BasicOption6], [BasicOption7], [BasicOption8], [BasicOption9], [BasicOption10], [BasicOption11], [BasicOption12], [BasicOption13], [BasicOption14], [BasicOption15], [BasicOption16], [BasicOption17], [BasicOption18], [BasicOption19])\r\nselect [RecordID] = @NewID, [BasicOption1], [BasicOption2], [BasicOption3], [BasicOption4], [BasicOption5], [BasicOption6], [BasicOption7], [BasicOption8], [BasicOption9], [BasicOption10], [BasicOption11], [BasicOption12], [BasicOption13], [BasicOption14], [BasicOption15], [BasicOption16], [BasicOption17], [BasicOption18], [BasicOption19]\r\nfrom CCRS_BasicOption\r\nwhere RecordID = @RecordID\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Every matching row is copied with its Occurrence and ProjectNumber intact, so a source with
    /// several project rows yields as many new rows.
    /// </summary>
    private static ICommand Command_CCRS_Project(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_Project([RecordID], [Occurrence], [ProjectNumber], [DataField1], [DataField2], [DataField3], [DataField4], [DataField5], [DataField6], [DataField7], [DataField8], [DataField9], [DataField10], [DataField11], [DataField12], [DataField13], [DataField14], [DataField15], [DataField16], [DataField17], [DataField18], [DataField19], [DataField20], [DataField21], [DataField22], [DataField23], [DataField24], [Y1])\r\nselect [RecordID] = @NewID, [Occurrence], [ProjectNumber], [DataField1], [DataField2], [DataField3], [DataField4], [DataField5], [DataField6], [DataField7], [DataField8], [DataField9], [DataField10], [DataField11], [DataField12], [DataField13], [DataField14], [DataField15], [DataField16], [DataField17], [DataField18], [DataField19], [DataField20], [DataField21], [DataField22], [DataField23], [DataField24], [Y1]\r\nfrom CCRS_Project\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Copies section A rows and derives A3 from the visit date instead of copying the stored A3.
    /// </summary>
    private static ICommand Command_CCRS_SecA(long recordID, long newID)
    {
        // The A3 subquery correlates on CCRS_SecA.RecordID, which is the source ID, so it reads
        // the source visit row rather than the copy inserted earlier. Because of that, the date is
        // shifted once, giving the same value written to the new VH_Visit.VisitDate. With no
        // matching visit row A3 becomes null. With several rows, top 1 without an order by picks
        // one of them.
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_SecA([RecordID], [NursingArea], [RoomNumber], [MaritalStatus], [A7a], [A7b], [A7c], [A7d], [A7e], [A7f], [A7g], [A7h], [A7I], [A7j], [A7k], [A9All], [A9a], [A9b], [A9c], [A9d], [A9e], [A9f], [A10All], [A10a], [A10b], [A10c], [A10d], [A10e], [A10f], [A10g], [A10h], [A11a], [A11b], [A12a], [A12b], A3)\r\nselect [RecordID] = @NewID, [NursingArea], [RoomNumber], [MaritalStatus], [A7a], [A7b], [A7c], [A7d], [A7e], [A7f], [A7g], [A7h], [A7I], [A7j], [A7k], [A9All], [A9a], [A9b], [A9c], [A9d], [A9e], [A9f], [A10All], [A10a], [A10b], [A10c], [A10d], [A10e], [A10f], [A10g], [A10h], [A11a], [A11b], [A12a], [A12b],\r\n    [A3] = (select top 1 (case when isdate([VisitDate]) = 1 then convert(varchar(50), dateadd(day, 14, cast([VisitDate] as datetime)), 111) else [VisitDate] end)\r\n            from VH_Visit v where v.RecordID = CCRS_SecA.RecordID)\r\nfrom CCRS_SecA \r\nwhere RecordID = @RecordID\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Section AA is copied except for Y1, Y2 and Y3, which are overwritten.
    /// </summary>
    private static ICommand Command_CCRS_SecAA(long recordID, long newID)
    {
        // Y1 receives the @NewID string itself, and Y2 and Y3 receive the fixed values 26002 and
        // 26055, whatever the source held.
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_SecAA([RecordID], [AA1], [BirthDateEstimated], [AA4a], [AA4b], [AA4c], [Y1], [Y2], [Y3])\r\nselect [RecordID] = @NewID, [AA1], [BirthDateEstimated], [AA4a], [AA4b], [AA4c], [Y1] = @NewID, [Y2] = 26002, [Y3] = 26055\r\nfrom CCRS_SecAA\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Copies the section AB columns, including InstitutionFrom, unchanged.
    /// </summary>
    private static ICommand Command_CCRS_SecAB(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_SecAB([RecordID], [AB2a], [InstitutionFrom], [AB3], [AB5All], [AB5a], [AB5b], [AB5c], [AB5d], [AB5e], [AB7], [AB8], [AB9], [AB10All], [AB10a], [AB10b], [AB10c], [AB10d], [AB10e], [AB10f])\r\nselect [RecordID] = @NewID, [AB2a], [InstitutionFrom], [AB3], [AB5All], [AB5a], [AB5b], [AB5c], [AB5d], [AB5e], [AB7], [AB8], [AB9], [AB10All], [AB10a], [AB10b], [AB10c], [AB10d], [AB10e], [AB10f]\r\nfrom CCRS_SecAB\r\nwhere RecordID = @RecordID \r\n\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Copies the section AC columns unchanged. The column list is written out explicitly on both
    /// sides, so a column added to the table is not copied unless it is added here.
    /// </summary>
    private static ICommand Command_CCRS_SecAC(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_SecAC([RecordID], [AC1a], [AC1b], [AC1c], [AC1d], [AC1e], [AC1f], [AC1g], [AC1I], [AC1j], [AC1k], [AC1m], [AC1n], [AC1o], [AC1p], [AC1q], [AC1s], [AC1t], [AC1u], [AC1v], [AC1w])\r\nselect [RecordID] = @NewID, [AC1a], [AC1b], [AC1c], [AC1d], [AC1e], [AC1f], [AC1g], [AC1I], [AC1j], [AC1k], [AC1m], [AC1n], [AC1o], [AC1p], [AC1q], [AC1s], [AC1t], [AC1u], [AC1v], [AC1w]\r\nfrom CCRS_SecAC\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Copies the three section AD columns unchanged.
    /// </summary>
    private static ICommand Command_CCRS_SecAD(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_SecAD([RecordID], [AD1], [AD2], [AD4])\r\nselect [RecordID] = @NewID, [AD1], [AD2], [AD4]\r\nfrom CCRS_SecAD\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Copies every signature row with its Occurrence, provider fields and notes, so the new record
    /// carries the same providers as the source.
    /// </summary>
    private static ICommand Command_CCRS_Signature(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_Signature([RecordID], [Occurrence], [ProviderNumber], [ProviderService], [R2b], [ProviderNotes])\r\nselect [RecordID] = @NewID, [Occurrence], [ProviderNumber], [ProviderService], [R2b], [ProviderNotes]\r\nfrom CCRS_Signature\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// The user-defined sets are split across five tables holding columns 1 to 5, 6 to 10 and so on
    /// up to 25. Their Date columns are copied as stored, unlike VisitDate, and get no 14-day
    /// shift.
    /// </summary>
    private static ICommand Command_CCRS_UserDefinedSet1(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_UserDefinedSet1([RecordID], [Date1], [Date2], [Date3], [Date4], [Date5], [Time1], [Time2], [Time3], [Time4], [Time5], [LookUp1], [LookUp2], [LookUp3], [LookUp4], [LookUp5], \r\n    [Number1], [Number2], [Number3], [Number4], [Number5], [Text1], [Text2], [Text3], [Text4], [Text5], [Note1], [Note2], [Note3], [Note4], [Note5])\r\nselect [RecordID] = @NewID, [Date1], [Date2], [Date3], [Date4], [Date5], [Time1], [Time2], [Time3], [Time4], [Time5], [LookUp1], [LookUp2], [LookUp3], [LookUp4], [LookUp5], \r\n    [Number1], [Number2], [Number3], [Number4], [Number5], [Text1], [Text2], [Text3], [Text4], [Text5], [Note1], [Note2], [Note3], [Note4], [Note5]\r\nfrom CCRS_UserDefinedSet1\r\nwhere RecordID = @RecordID\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Same pattern as set 1 for columns 6 to 10.
    /// </summary>
    private static ICommand Command_CCRS_UserDefinedSet2(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_UserDefinedSet2([RecordID], [Date6], [Date7], [Date8], [Date9], [Date10], [Time6], [Time7], [Time8], [Time9], [Time10], [LookUp6], [LookUp7], [LookUp8], [LookUp9], [LookUp10], \r\n    [Number6], [Number7], [Number8], [Number9], [Number10], [Text6], [Text7], [Text8], [Text9], [Text10], [Note6], [Note7], [Note8], [Note9], [Note10])\r\nselect [RecordID] = @NewID, [Date6], [Date7], [Date8], [Date9], [Date10], [Time6], [Time7], [Time8], [Time9], [Time10], [LookUp6], [LookUp7], [LookUp8], [LookUp9], [LookUp10], \r\n    [Number6], [Number7], [Number8], [Number9], [Number10], [Text6], [Text7], [Text8], [Text9], [Text10], [Note6], [Note7], [Note8], [Note9], [Note10]\r\nfrom CCRS_UserDefinedSet2\r\nwhere RecordID = @RecordID\r\n\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Same pattern as set 1 for columns 11 to 15.
    /// </summary>
    private static ICommand Command_CCRS_UserDefinedSet3(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_UserDefinedSet3([RecordID], [Date11], [Date12], [Date13], [Date14], [Date15], [Time11], [Time12], [Time13], [Time14], [Time15], [LookUp11], [LookUp12], [LookUp13], [LookUp14], [LookUp15], \r\n    [Number11], [Number12], [Number13], [Number14], [Number15], [Text11], [Text12], [Text13], [Text14], [Text15], [Note11], [Note12], [Note13], [Note14], [Note15])\r\nselect [RecordID] = @NewID, [Date11], [Date12], [Date13], [Date14], [Date15], [Time11], [Time12], [Time13], [Time14], [Time15], [LookUp11], [LookUp12], [LookUp13], [LookUp14], [LookUp15], \r\n    [Number11], [Number12], [Number13], [Number14], [Number15], [Text11], [Text12], [Text13], [Text14], [Text15], [Note11], [Note12], [Note13], [Note14], [Note15]\r\nfrom CCRS_UserDefinedSet3\r\nwhere RecordID = @RecordID\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Same pattern as set 1 for columns 16 to 20.
    /// </summary>
    private static ICommand Command_CCRS_UserDefinedSet4(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_UserDefinedSet4([RecordID], [Date16], [Date17], [Date18], [Date19], [Date20], [Time16], [Time17], [Time18], [Time19], [Time20], [LookUp16], [LookUp17], [LookUp18], [LookUp19], [LookUp20], \r\n    [Number16], [Number17], [Number18], [Number19], [Number20], [Text16], [Text17], [Text18], [Text19], [Text20], [Note16], [Note17], [Note18], [Note19], [Note20])\r\nselect [RecordID] = @NewID, [Date16], [Date17], [Date18], [Date19], [Date20], [Time16], [Time17], [Time18], [Time19], [Time20], [LookUp16], [LookUp17], [LookUp18], [LookUp19], [LookUp20], \r\n    [Number16], [Number17], [Number18], [Number19], [Number20], [Text16], [Text17], [Text18], [Text19], [Text20], [Note16], [Note17], [Note18], [Note19], [Note20]\r\nfrom CCRS_UserDefinedSet4\r\nwhere RecordID = @RecordID \r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Same pattern as set 1 for columns 21 to 25. This is the last copy in the list before the
    /// flag update.
    /// </summary>
    private static ICommand Command_CCRS_UserDefinedSet5(long recordID, long newID)
    {
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into CCRS_UserDefinedSet5([RecordID], [Date21], [Date22], [Date23], [Date24], [Date25], [Time21], [Time22], [Time23], [Time24], [Time25], [LookUp21], [LookUp22], [LookUp23], [LookUp24], [LookUp25], \r\n    [Number21], [Number22], [Number23], [Number24], [Number25], [Text21], [Text22], [Text23], [Text24], [Text25], [Note21], [Note22], [Note23], [Note24], [Note25])\r\nselect [RecordID] = @NewID, [Date21], [Date22], [Date23], [Date24], [Date25], [Time21], [Time22], [Time23], [Time24], [Time25], [LookUp21], [LookUp22], [LookUp23], [LookUp24], [LookUp25], \r\n    [Number21], [Number22], [Number23], [Number24], [Number25], [Text21], [Text22], [Text23], [Text24], [Text25], [Note21], [Note22], [Note23], [Note24], [Note25]\r\nfrom CCRS_UserDefinedSet5\r\nwhere RecordID = @RecordID\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    private static ICommand Command_SetIsCurrentFlag(long recordID, long newID)
    {
        // The AppID = 200000 condition mirrors the VH_Record copy's filter, so the same source row
        // that was copied is the one flagged 0.
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "Update VH_Record set [IsCurrent] = 0 where RecordID = @RecordID and AppID = 200000\r\n", "");
        iCommand.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID.ToString()));
        return iCommand;
    }

    private static ICommand Command_AUD_OperationAudit(long recordID, long newID)
    {
        // AuditID comes from NEWID() and OperationTime from GETDATE() on the server. ModuleType,
        // AppID, UserID, Successful, Operation and ModuleOwner are fixed literals, and OperationT
        // is null.
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into [dbo].[AUD_OperationAudit]([AuditID], [ModuleType], [AppID], [RecordID], [UserID], [Successful], [Operation], [OperationTime], [OperationT], [ModuleOwner])\r\nselect newid(), 200000, 200005, [RecordID] = @NewID, 6, 1, 4, getdate(), null, 13\r\n", "");
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }

    /// <summary>
    /// Adds a single update-history row for the new record, with the same fixed ModuleType, AppID,
    /// UserID and ModuleOwner literals as the operation audit.
    /// </summary>
    private static ICommand Command_AUD_RecordUpdateHistory(long recordID, long newID)
    {
        // Has no FROM clause, so the SELECT always yields exactly one row, stamped with the
        // server's GETDATE() at execution time.
        ICommand iCommand = new cCommand(eCommandType.TextStatement, "insert into [dbo].[AUD_RecordUpdateHistory]([ModuleType], [AppID], [RecordID], [UserID], [OperationTime], [ModuleOwner])\r\nselect 200000, 200005, [RecordID] = @NewID, 6, getdate(), 13\r\n", "");
        iCommand.Parameters.Include(new cParameter("@NewID", DbType.String, 50, newID.ToString()));
        return iCommand;
    }
}
