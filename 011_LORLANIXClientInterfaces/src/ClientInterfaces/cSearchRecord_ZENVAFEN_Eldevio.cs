/*
 * Each of two Execute overloads finds a single RecordID and returns it in a DataSet from
 * RetrieveStatement. One overload matches a chart number and institution interchange code with an
 * optional admit date. The other matches a patient ID or health care number among AppID 400000
 * disease register records admitted on or before a register date. Both choose among several
 * matches by sort order and keep only the first row.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_ZENVAFEN_Eldevio
    {
        public static DataSet Execute(string chartNumber, string institutionNumber, string registerDate)
        {
            return  cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, registerDate));
        }
        public static DataSet Execute(long patientID, string HCN, string registerDate)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(patientID, HCN, registerDate));
        }

        private static ICommand Command(
            string chartNumber,
            string institutionNumber,
            string registerDate)
        {
            // If registerDate is null or empty, the date test always passes and any admit date
            // matches. Otherwise AdmitDate must equal it exactly. Ties resolve to the latest
            // AdmitDate and then the highest RecordID.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,
                @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and (VH_Visit.AdmitDate = @registerDate or isnull(@registerDate, '') = '')
and INST_Interchange.InterchangeCode = @institutionNumber 
order by VH_Visit.AdmitDate desc, VH_Visit.recordid desc", "");
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@registerDate", DbType.String, 50, registerDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            return cmd;
        }

        private static ICommand Command(long patientID, string HCN, string registerDate)
        {
            // A health care number only counts when it is at least 7 characters long, so short or
            // blank values cannot pull in other patients' records. The case expression sorts
            // records matched by PatientID ahead of those matched only by HCN. Within each group
            // the latest AdmitDate comes first, then the highest DiseaseSequenceNum.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,

                @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CC_DiseaseRegister with (nolock) on VH_Record.RecordID = CC_DiseaseRegister.RecordID 
inner join VH_Demographic with (nolock) on VH_Record.RecordID = VH_Demographic.RecordID 
where VH_Record.AppID = 400000
    and VH_Visit.AdmitDate <= @registerDate
    and (VH_Record.PatientID = @patientID or (VH_Demographic.HealthCareNumber = @HCN and len(@HCN) >= 7))
order by (case when VH_Record.PatientID = @patientID then 0 else 1 end), VH_Visit.AdmitDate desc, CC_DiseaseRegister.DiseaseSequenceNum desc", "");
            // patientID is a long but is bound with DbType.String, and it is compared against
            // VH_Record.PatientID in both the filter and the ordering case.
            cmd.Parameters.Include(new cParameter("@patientID", DbType.String, 50, patientID));
            cmd.Parameters.Include(new cParameter("@HCN", DbType.String, 50, HCN));
            cmd.Parameters.Include(new cParameter("@registerDate", DbType.String, 50, registerDate));
            return cmd;
        }
    }
}
