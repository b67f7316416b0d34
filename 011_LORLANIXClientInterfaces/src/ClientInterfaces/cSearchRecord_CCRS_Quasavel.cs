/*
 * Finds the newest CCRS record RecordID for a chart at a facility through two searches, each
 * returned as a DataSet from the shared data-access instance. The five-argument Execute builds its
 * statement in Command, which repeats the code-pair matching of the MivaVel search with a wider
 * assessment-type test. The three-argument Execute uses SearchL0A_Command, which matches on the
 * admit date and fixed admission codes instead of codes from the caller. The class holds no state,
 * so either search can be called alone and in any order.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_CCRS_Quasavel
    {
        /// <summary>
        /// Same search as the MivaVel lookup, except that assessment codes 6, 7 and 8 also
        /// match any record whose assessment type belongs to list 200152.
        /// </summary>
        public static DataSet Execute(
            string chartNumber,
            string institutionNumber,
            string visitDate,
            string assessmentType,
            string y2)
        {
            // Both overloads run top 1 queries, so each DataSet holds at most one row with one
            // RecordID column.
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, visitDate, assessmentType, y2));
            
        }

        /// <summary>
        /// Finds the latest admission assessment (Y2 'AD', type code 1 or 9) for the chart at the
        /// facility on the given admit date.
        /// </summary>
        public static DataSet Execute(string chartNumber,
            string institutionNumber,
            string admitDate)
        {
            return cDataAccess.GetInstance().RetrieveStatement(SearchL0A_Command(chartNumber,institutionNumber,admitDate));
        }

        private static ICommand Command(
            string chartNumber,
            string institutionNumber,
            string visitDate,
            string assessmentType,
            string y2)
        {
            // The pairing rules still apply to the widened match, so the 6/7/8 codes can only
            // return records whose Y2 is DC.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,
                @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
inner join CCRS_SecAA with (nolock) on CCRS_SecAA.RecordID = VH_Record.RecordID
inner join LU_LookUps LU_AA8 with (nolock) on VH_Record.AssessmentType = LU_AA8.RecordID and LU_AA8.LookupID in (200150, 200151, 200158, 200152) 
inner join LU_LookUp_Interchange LU_AA8_IN with (nolock) on LU_AA8_IN.RecordID = LU_AA8.RecordID
inner join LU_LookUps LU_Y2 with (nolock) on CCRS_SecAA.Y2 = LU_Y2.RecordID and LU_Y2.LookupID = 200102
inner join LU_LookUp_Interchange LU_Y2_IN with (nolock) on LU_Y2_IN.RecordID = LU_Y2.RecordID
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.VisitDate = @visitDate 
and INST_Interchange.InterchangeCode = @institutionNumber 
and (LU_AA8_IN.InterchangeCode = @assessmentType or (LU_AA8.LookupID = 200152 and @assessmentType in ('6', '7', '8')))
and LU_Y2_IN.InterchangeCode = @y2 
and ( (LU_Y2.ValidateCode = 'AD' and LU_AA8.LookupID = 200150)      
    or  (LU_Y2.ValidateCode = 'FA' and LU_AA8.LookupID = 200151)    
    or  (LU_Y2.ValidateCode = 'QA' and LU_AA8.LookupID = 200158)
    or  (LU_Y2.ValidateCode = 'DC' and LU_AA8.LookupID = 200152)) 
order by VH_Visit.recordid desc", "");
            // The 6/7/8 test compares the whole string, so an assessmentType of '7' widens the
            // match but '07' or ' 7' does not. Example: with '7' and a y2 code whose Y2 is DC, any
            // record in list 200152 passes, even if its own assessment interchange code is not 7.
            // With a y2 code for AD, '7' matches only a record whose assessment interchange code
            // is 7.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@visitDate", DbType.String, 50, visitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            cmd.Parameters.Include(new cParameter("@assessmentType", DbType.String, 50, assessmentType));
            cmd.Parameters.Include(new cParameter("@y2", DbType.String, 50, y2));
            return cmd;
        }

        private static ICommand SearchL0A_Command(
            string chartNumber,
            string institutionNumber,
            string admitDate)
        {
            // Unlike Command, this statement skips the interchange tables for the lookups and
            // tests each lookup's ValidateCode directly, so the caller supplies no assessment or
            // Y2 code. The assessment must be in list 200150 and the Y2 in list 200102. When
            // several records share the admit date, the highest record id wins.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,
                @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
inner join CCRS_SecAA with (nolock) on CCRS_SecAA.RecordID = VH_Record.RecordID
inner join LU_LookUps LU_AA7 with (nolock) on VH_Record.AssessmentType = LU_AA7.RecordID and LU_AA7.LookupID = 200150
inner join LU_LookUps LU_Y2 with (nolock) on CCRS_SecAA.Y2 = LU_Y2.RecordID and LU_Y2.LookupID = 200102
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.AdmitDate = @visitDate 
and INST_Interchange.InterchangeCode = @institutionNumber 
and LU_AA7.ValidateCode in ('1', '9')
and LU_Y2.ValidateCode = 'AD'
order by VH_Visit.recordid desc", "");
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            // admitDate is bound under the @visitDate name, but the SQL compares it with
            // VH_Visit.AdmitDate, not VisitDate; renaming only one side breaks the binding.
            cmd.Parameters.Include(new cParameter("@visitDate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            return cmd;
        }
    }
}
