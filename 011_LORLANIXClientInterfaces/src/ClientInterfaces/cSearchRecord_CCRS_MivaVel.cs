/*
 * Looks up the newest CCRS record that matches a chart, a facility, a visit date and a pair of
 * coded values, and returns its RecordID in a DataSet. Execute only passes the command built by
 * Command to the shared data-access instance. Command holds all of the matching logic in one
 * parameterized statement, so any change to the match belongs in its SQL text and its parameter
 * list.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Holds no fields, so calls share no state and can be made in any order.
    /// </summary>
    public static class cSearchRecord_CCRS_MivaVel
    {
        /// <summary>
        /// y2 and assessmentType are interchange codes, and they must form a consistent pair for a
        /// record to match.
        /// </summary>
        public static DataSet Execute(
            string chartNumber,
            string institutionNumber,
            string visitDate,
            string assessmentType,
            string y2)
        {
            // The query selects top 1, so the DataSet holds at most one row with a single RecordID
            // column; no match leaves the query with no rows.
            return cDataAccess.GetInstance().RetrieveStatement( Command(chartNumber,institutionNumber,visitDate,assessmentType,y2));
        }

        /// <summary>
        /// Institution, assessment type and Y2 are compared through their interchange codes, not
        /// through the stored lookup ids. The inner join to CCRS_SecAA drops any record without
        /// that section row. VH_Visit shares its RecordID with VH_Record, so ordering by it picks
        /// the highest record id.
        /// </summary>
        private static ICommand Command(
            string chartNumber,
            string institutionNumber,
            string visitDate,
            string assessmentType,
            string y2)
        {
            // Each Y2 code is tied to one assessment lookup list: AD to 200150, FA to 200151, QA
            // to 200158 and DC to 200152. A record whose Y2 and assessment type disagree is never
            // returned, even when both codes match their parameters.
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
and LU_AA8_IN.InterchangeCode = @assessmentType 
and LU_Y2_IN.InterchangeCode = @y2 
and ( (LU_Y2.ValidateCode = 'AD' and LU_AA8.LookupID = 200150)      
    or  (LU_Y2.ValidateCode = 'FA' and LU_AA8.LookupID = 200151)    
    or  (LU_Y2.ValidateCode = 'QA' and LU_AA8.LookupID = 200158)
    or  (LU_Y2.ValidateCode = 'DC' and LU_AA8.LookupID = 200152)) 
order by VH_Visit.recordid desc", "");
            // Each value is sent as a string of up to 50 characters, so visitDate must equal
            // VisitDate exactly as text. Each name here must match its placeholder in the SQL.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@visitDate", DbType.String, 50, visitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            cmd.Parameters.Include(new cParameter("@assessmentType", DbType.String, 50, assessmentType));
            cmd.Parameters.Include(new cParameter("@y2", DbType.String,50,y2));
            return cmd;
        }
    }
}
