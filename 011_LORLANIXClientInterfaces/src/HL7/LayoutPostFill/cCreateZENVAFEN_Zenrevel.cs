/*
 * Finds or creates a visit record for a patient by running one SQL script and returns the
 * resulting record id as text. The script first looks for an existing visit record for the patient
 * and returns it unchanged. Otherwise it picks a currently valid institution, allocates a new key
 * and fills the visit tables from the patient's CPI data, including a payment-responsibility
 * lookup keyed by the resp code. Any failure to run the script, or an empty result, gives an empty
 * string.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.LayoutPostFill;

public static class cCreateZENVAFEN_Zenrevel
{
    public static string Execute(string patientID, string admitDate, string resp)
    {
        // The result set is the script's final select: one row and one column holding the record
        // id. A null or empty data set returns "".
        using var dataSet = Fetch(patientID, admitDate, resp);
        return (dataSet == null || dataSet.Tables[0].Rows.Count == 0) ? "" : dataSet.Tables[0].Rows[0][0].ToString();
    }

    private static DataSet Fetch(string patientID, string admitDate, string resp)
    {
        try
        {
            var dataAccess = cDataAccess.GetInstance();

            return dataAccess.RetrieveStatement(Command(patientID, admitDate, resp));
        }
        catch
        {
            return null;
        }
    }

    private static ICommand Command(string patientID, string admitDate, string resp)
    {
        // When the patient has no visit record, the first select leaves @NewID null, null > 0 is
        // not true, and it is then set to 0. If no institution lookup is valid today, @inst stays
        // null, nothing is inserted, and the script returns 0. Existing records are found by
        // newest admit date. The demographic inserts translate CPI lookup ids into this
        // application's lookup lists by matching ValidateCode with an entry valid today. The
        // interface date uses convert style 111 (yyyy/mm/dd), and the time takes the first five
        // characters of style 114 (hh:mi).
        var commandText = @"
declare @NewID int
declare @inst int
declare @instDisplay varchar(50)
declare @RegionID int
declare @HospitalID int

set nocount on
set @NewID = (select top 1 r.RecordID from VH_Record r with(nolock) inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID
             where r.AppID = 400000 and patientid = @PatientID
             order by v.AdmitDate desc)
if @NewID > 0 goto ExitWithoutCreate
    
set @NewID = 0

select top 1 @inst = RecordID, @RegionID = RegionID, @HospitalID = HospitalID, @instDisplay = UserCode + ': ZENVAFEN'
from INST_LookUp where FilterLink = '400000' and getdate() between validfrom and validto
if @inst > 0
begin
    exec @NewID = [dbo].[NewRecordKey]
    insert into VH_Record([RecordID], [AppType], [AppID], [AppLink], [RegionID], [HospitalID], [PatientID], [ChartNumber], [IsDelete], [IsUserSave], [UserCode], [UserDescription], [FixChartNumber])
    select @NewID, 400000, 400000, 7041, @RegionID, @HospitalID, @PatientID, ChartNumber, 0, 0, @AdmitDate, @instDisplay, FixChartNumber
    from CPI_Record
    where RecordID = @PatientID

    insert into VH_Visit([RecordID], [InstitutionNumber], [VisitDate], [AdmitDate], [InterfaceDate], [InterfaceTime], [InterfaceCoder])
    select @NewID, @inst, @AdmitDate, @AdmitDate, CONVERT(varchar(50), getdate(), 111), left(CONVERT(varchar(50), getdate(), 114), 5), 6

    insert into VH_Demographic([RecordID], [DeathIndicator], [HealthCareNumber], [HCNVersion], [HCNProvince], [Gender], [BirthDate], [PostalCode], [MaidenName], [LastName], [MiddleName], [FirstName])
    select top 1 @NewID, 
        [DeathIndicator] = (select top 1 a.RecordID from LU_Lookups a where a.lookupid = 400110 and a.ValidateCode = LU_DeathIndicator.ValidateCode and getdate() between validfrom and validto), 
        m.HealthCareNumber, 
        m.HCNVersion, 
        [HCNProvince] = (select top 1 a.RecordID from LU_Lookups a where a.lookupid = 400117 and a.ValidateCode = LU_HCNProvince.ValidateCode and getdate() between validfrom and validto), 
        [Gender] = (select top 1 a.RecordID from LU_Lookups a where a.lookupid = 400106 and a.ValidateCode = LU_Gender.ValidateCode and getdate() between validfrom and validto),  
        BirthDate, 
        s.PostalCode, 
        MaidenName, LastName, MiddleName, FirstName
    from CPI_Demographic d
        left join [dbo].[CPI_Admin] m on d.RecordID = m.RecordID 
        left join [dbo].[CPI_Address] s on d.RecordID = s.RecordID and s.Occurrence = 1
        left join LU_Lookups LU_DeathIndicator on LU_DeathIndicator.RecordID = d.DeathIndicator
        left join LU_Lookups LU_HCNProvince on LU_HCNProvince.RecordID = m.HCNProvince
        left join LU_Lookups LU_Gender on LU_Gender.RecordID = d.Gender
    where d.RecordID = @PatientID

    insert into VH_Status([RecordID], [IsValid], [IsComplete], [IsFileCreate], [IsCorrect])
    values(@NewID, 22361, 22371, 22382, 22391) 

    insert into [dbo].[CC_Demographic]([RecordID], [ResponsibleForPayment], [City], [Country], [DeathDate], [Province], [ResidenceCode])
    select top 1 @NewID, 
        [ResponsibleForPayment] = (select top 1 a.RecordID from LU_Lookups a inner join LU_LookUp_Interchange b on a.RecordID = b.RecordID where a.lookupid = 400120 and b.InterchangeCode = @Resp and getdate() between validfrom and validto), 
        s.[City],
        s.[Country], 
        d.[DeathDate], 
        s.Province, 
        d.[ResidenceCode]
    from CPI_Demographic d
        --left join [dbo].[CPI_Admin] m on d.RecordID = m.RecordID 
        left join [dbo].[CPI_Address] s on d.RecordID = s.RecordID and s.Occurrence = 1
    where d.RecordID = @PatientID

    insert into [dbo].[CC_DiseaseRegister]([RecordID], [DiseaseSequenceNum])
    values(@NewID, 1)

end
ExitWithoutCreate:
set nocount off
select @NewID
";
        
        var command = new cCommand(eCommandType.TextStatement, commandText);

        // The patient id is bound as an Int32 parameter even though it arrives as a string. Admit
        // date and resp are strings capped at 50 characters.
        command.Parameters.Include(new cParameter("@PatientID", DbType.Int32, -1, patientID));
        command.Parameters.Include(new cParameter("@AdmitDate", DbType.String, 50, admitDate));
        command.Parameters.Include(new cParameter("@Resp", DbType.String, 50, resp));

        return command;
    }
}
