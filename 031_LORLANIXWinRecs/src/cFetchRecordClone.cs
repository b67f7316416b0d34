/*
 * Builds and runs a query that lists the other active records of one patient and module type, as
 * candidates for cloning. Execute passes the command from Command to the data access layer and
 * returns the resulting DataSet. Command assembles the SQL text step by step: fixed select and
 * join clauses first, then filters from the caller's values, then an optional MIS filter, and the
 * ordering last. All values are written straight into the statement text.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The cFetchRecordClone class has a static method that creates a SQL command to retrieve records for cloning.
    /// </summary>
    internal static class cFetchRecordClone
    {
        /// <summary>
        /// Clone
        /// </summary>
        public static DataSet Execute(long recordID, long patientID, eModuleType moduleType, long misCode)
        {
            // The command is built first and then handed to the object returned by
            // cDataAccess.GetInstance(), whose RetrieveStatement produces the DataSet.
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, patientID, moduleType, misCode));
        }

        /// <summary>
        /// Method Command
        /// </summary>
        private static ICommand Command(long recordID, long patientID, eModuleType moduleType, long misCode)
        {
            StringBuilder commandText = new();

            // The result starts with RecordID, AppID and two constant zero columns, before the
            // named display columns.
            _ = commandText.Append("select r.RecordID, r.AppID, 0, 0 ");
            _ = commandText.Append(",h.UserCode as [Hosp] ");
            _ = commandText.Append(",v.EncounterNumber as [Enc No] ");
            // This pads the encounter sequence with leading zeros to three characters, for example
            // 7 becomes '0007', and taking the right three gives '007'.
            _ = commandText.Append(",right(replicate('0', 3) + convert(varchar(3), v.EncounterSequence), 3) as [Enc Seq] ");
            _ = commandText.Append(",m.UserCode as [MIS] ");
            _ = commandText.Append(",v.VisitDate as [Visit Date] ");
            _ = commandText.Append(",v.VisitTime as [Visit Time] ");
            _ = commandText.Append(",icd.UserCode as [Diag] ");
            _ = commandText.Append(",cci.UserCode as [Interv] ");
            _ = commandText.Append(",l1.UserDescription as [Complete] ");
            _ = commandText.Append(",l2.UserDescription as [Valid] ");
            // Every lookup is a left join, so a record still appears when its status, visit or
            // code rows are missing, with those columns empty.
            _ = commandText.Append(" from VH_Record r with(nolock)  ");
            _ = commandText.Append(" left join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            _ = commandText.Append(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            _ = commandText.Append(" left join VH_Demographic d with(nolock) on r.RecordID = d.RecordID ");
            _ = commandText.Append(" left join HOSP_LookUp h with(nolock) on r.HospitalID = h.RecordID ");
            _ = commandText.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            _ = commandText.Append(" left join ICD_Diagnosis10 icd with(nolock) on v.DiagnosisCode = icd.RecordID ");
            _ = commandText.Append(" left join ICD_Interventions10 cci with(nolock) on v.InterventionCode = cci.RecordID ");
            _ = commandText.Append(" left join LU_LookUps l1 with(nolock) on s.IsComplete = l1.RecordID ");
            _ = commandText.Append(" left join LU_LookUps l2 with(nolock) on s.IsValid = l2.RecordID ");
            // Profile records and deleted records are left out, and a null flag counts the same as
            // 0.
            _ = commandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and (r.IsDelete is null or r.IsDelete = 0) ");
            // The record given by recordID is itself excluded, so only the patient's other records
            // are listed.
            _ = commandText.Append(" and r.RecordID <> ");
            _ = commandText.Append(recordID);
            _ = commandText.Append(" and r.PatientID = ");
            _ = commandText.Append(patientID);
            _ = commandText.Append(" and r.AppType = ");
            _ = commandText.Append((int)moduleType);

            // A misCode of 0 or less adds no MIS condition, so records with any MIS code are
            // returned.
            if (misCode > 0)
            {
                _ = commandText.Append(" and v.MISCode = ");
                _ = commandText.Append(misCode);
            }

            // The ORDER BY must come after every WHERE condition, so it is appended last.
            _ = commandText.Append(" order by r.HospitalID, v.VisitDate desc");

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }
    }
}
