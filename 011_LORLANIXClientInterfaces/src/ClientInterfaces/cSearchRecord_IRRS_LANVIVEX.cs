/*
 * Finds the newest visit record id for a chart, institution code and assessment type code. It
 * chooses among visit date, admit date and encounter number according to which inputs are filled.
 * Execute passes the command built by Command to RetrieveStatement and returns a DataSet holding
 * at most one row. The assessment type is resolved through LU_LookUps and LU_LookUp_Interchange,
 * so a code with no interchange entry matches nothing.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_IRRS_LANVIVEX
    {
        /// <summary>
        /// The parameter order differs from the column order: visitDate comes third and admitDate
        /// last.
        /// </summary>
        public static DataSet Execute(string chartNumber, string institutionNumber, string visitDate, string assessmentType, string encounterNumber, string admitDate)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, visitDate, assessmentType, encounterNumber, admitDate));
        }


        /// <summary>
        /// Offers three alternative matches. A non-empty visit date is matched on VisitDate. An
        /// admit date is used when visit date and encounter number are both empty, or at any time
        /// when the assessment type is '1', '5' or '6'. An encounter number is used only when admit
        /// date is empty. Example: empty visit date, encounter E, empty admit date, type '2': only
        /// the EncounterNumber clause can hold. Results are ordered by latest VisitDate, then
        /// highest record id.
        /// </summary>
        private static ICommand Command(string chartNumber, string institutionNumber, string visitDate, string assessmentType, string encounterNumber, string admitDate)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
left join IRRS_SecA with (nolock) on IRRS_SecA.RecordID = VH_Record.RecordID
inner join LU_LookUps LU_A8 with (nolock) on VH_Record.AssessmentType = LU_A8.RecordID 
inner join LU_LookUp_Interchange LU_A8_IN with (nolock) on LU_A8_IN.RecordID = LU_A8.RecordID
where CPI_Record.ChartNumber = @chartNumber 
and ((VH_Visit.VisitDate = @visitDate and @visitDate <> '') 
  or (VH_Visit.AdmitDate = @admitDate and ((@visitDate = '' and @enc = '') or @assessmentType in ('1', '5', '6')))
  or (VH_Visit.EncounterNumber = @enc and @admitDate = '' and @enc <> '') )
and INST_Interchange.InterchangeCode = @institutionNumber 
and LU_A8_IN.InterchangeCode = @assessmentType 
order by VH_Visit.VisitDate desc, VH_Visit.recordid desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@visitDate", DbType.String, 50, visitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@assessmentType", DbType.String, 50, assessmentType));
            command.Parameters.Include(new cParameter("@enc", DbType.String, 50, encounterNumber));
            command.Parameters.Include(new cParameter("@admitDate", DbType.String, 50, admitDate));

            return command;
        }
    }
}
