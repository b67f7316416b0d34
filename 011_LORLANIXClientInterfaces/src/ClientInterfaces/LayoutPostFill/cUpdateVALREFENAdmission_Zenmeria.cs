/*
 * Execute runs one SQL batch from Command against a single record ID and swallows any error. The
 * batch first reads the coder-save flag and the file-create status, and proceeds only when both
 * allow it. It then updates three tables: rehab demographics, general demographics and the visit.
 * Each update runs only when at least one incoming value differs from what is stored. Empty
 * strings and numbers of 0 or less keep the stored value, so a sparse message never blanks
 * existing data.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    using System;
    using System.Data;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    /// <summary>
    /// Copies demographic and visit fields from an incoming message onto a rehab record, but only
    /// while the record is still untouched.
    /// </summary>
    internal static class cUpdateVALREFENAdmission_Zenmeria
    {
        public static void Execute(string recordID, string[] fields)
        {
            try
            {
                using (IDataAccess access = cDataAccess.GetInstance())
                {
                    access.ExecuteNonQuery(Command(recordID, fields));
                }
            }
            catch
            {
            }   
        }
        /// <summary>
        /// fields must hold at least 15 entries in the fixed order bound below: 0–1 language and
        /// residence, 2–10 demographics, 11–14 visit data.
        /// </summary>
        private static ICommand Command(string recordID, string[] fields)
        {
            // The record is left alone once a coder has saved it or its file-create status is
            // anything other than 'N'. A missing status row counts as 'N'.
            cCommand result = new cCommand(eCommandType.TextAdHocQuery,
@"
declare @IsSavedByCoder int
declare @IsSubmitted varchar(50)
set @IsSavedByCoder = isnull((select [IsUserSave] from VH_Record where RecordID = @RecordID), 0)
set @IsSubmitted = isnull((select s.ValidateCode from VH_Status v inner join LU_Lookups s on v.IsFileCreate = s.RecordID where v.RecordID = @RecordID), 'N')

if @IsSavedByCoder = 0 and @IsSubmitted = 'N'
begin
    update VALREFEN_Demographic
    set LanguageISO = (case when @LanguageISO > 0 then @LanguageISO else LanguageISO end),
        ResidenceCode = (case when @ResidenceCode > 0 then @ResidenceCode else ResidenceCode end)
    where RecordID = @RecordID
        and (isnull(LanguageISO, 0) <> @LanguageISO
            or isnull(ResidenceCode, 0) <> @ResidenceCode)

    Update VH_Demographic
    set BirthDate = (case when @BirthDate = '' then BirthDate else @BirthDate end),
        FirstName = (case when @FirstName = '' then FirstName else @FirstName end),
        Gender = (case when @Gender > 0 then @Gender else Gender end),
        HCNProvince = (case when @HCNProvince > 0 then @HCNProvince else HCNProvince end),
        HCNVersion = (case when @HCNVersion = '' then HCNVersion else @HCNVersion end),
        HealthCareNumber = (case when @HealthCareNumber = '' then HealthCareNumber else @HealthCareNumber end),
        LastName = (case when @LastName = '' then LastName else @LastName end),
        MiddleName = (case when @MiddleName = '' then MiddleName else @MiddleName end),
        PostalCode = (case when @PostalCode = '' then PostalCode else @PostalCode end)
    where RecordID = @RecordID
        and (isnull(BirthDate, '') <> @BirthDate
                or isnull(FirstName, '') <> @FirstName
                or isnull(Gender, 0) <> @Gender
                or isnull(HCNProvince, 0) <> @HCNProvince
                or isnull(HCNVersion, '') <> @HCNVersion
                or isnull(HealthCareNumber, '') <> @HealthCareNumber
                or isnull(LastName, '') <> @LastName
                or isnull(MiddleName, '') <> @MiddleName
                or isnull(PostalCode, '') <> @PostalCode)


    Update VH_Visit
    set AdmitDate = (case when @AdmitDate = '' then AdmitDate else @AdmitDate end),
        EncounterNumber = (case when @EncounterNumber = '' then EncounterNumber else @EncounterNumber end),
        RegisterNumber = (case when @RegisterNumber = '' then RegisterNumber else @RegisterNumber end),
        VisitNurseArea = (case when @VisitNurseArea > 0 then @VisitNurseArea else VisitNurseArea end)
    where RecordID = @RecordID
        and (isnull(AdmitDate, '') <> @AdmitDate
        or isnull(EncounterNumber, '') <> @EncounterNumber
        or isnull(RegisterNumber, '') <> @RegisterNumber
        or isnull(VisitNurseArea, 0) <> @VisitNurseArea)
end");
            // @RecordID selects the same record in VH_Record, VH_Status and all three updated
            // tables.
            result.Parameters.Include(new cParameter("@RecordID", DbType.Int32, -1, recordID));
            // Indices 0 and 1 go to VALREFEN_Demographic. A value of 0 or less keeps the stored
            // code, yet the where clause still counts it as a difference, so the row is rewritten
            // with its own value.
            result.Parameters.Include(new cParameter("@LanguageISO", DbType.Int32, -1, fields[0]));
            result.Parameters.Include(new cParameter("@ResidenceCode", DbType.Int32, -1, fields[1]));
            // For string fields an empty string means no value. For example, a stored LastName
            // 'Smith' with an incoming '' passes the where clause, but the case expression keeps
            // 'Smith' while the other non-empty fields are written.
            result.Parameters.Include(new cParameter("@BirthDate", DbType.String, 20, fields[2]));
            result.Parameters.Include(new cParameter("@FirstName", DbType.String, 100, fields[3]));
            // Gender and HCNProvince are integer codes, and only values above 0 replace the stored
            // ones.
            result.Parameters.Include(new cParameter("@Gender", DbType.Int32, -1, fields[4]));
            result.Parameters.Include(new cParameter("@HCNProvince", DbType.Int32, -1, fields[5]));
            result.Parameters.Include(new cParameter("@HCNVersion", DbType.String, 50, fields[6]));
            result.Parameters.Include(new cParameter("@HealthCareNumber", DbType.String, 50, fields[7]));
            result.Parameters.Include(new cParameter("@LastName", DbType.String, 100, fields[8]));
            result.Parameters.Include(new cParameter("@MiddleName", DbType.String, 100, fields[9]));
            result.Parameters.Include(new cParameter("@PostalCode", DbType.String, 50, fields[10]));
            // Indices 11 to 14 update VH_Visit under the same keep-if-empty rule.
            result.Parameters.Include(new cParameter("@AdmitDate", DbType.String, 50, fields[11]));
            result.Parameters.Include(new cParameter("@EncounterNumber", DbType.String, 50, fields[12]));
            result.Parameters.Include(new cParameter("@RegisterNumber", DbType.String, 50, fields[13]));
            // VisitNurseArea is bound as a string but compared with > 0 and with
            // isnull(VisitNurseArea, 0), so it must be numeric text. Otherwise the batch raises an
            // error, which Execute swallows.
            result.Parameters.Include(new cParameter("@VisitNurseArea", DbType.String, 50, fields[14]));
            return result;
        }
    }
}
