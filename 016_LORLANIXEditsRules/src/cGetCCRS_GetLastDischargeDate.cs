/*
 * For one patient at one institution, lists each earlier admit date together with the latest
 * discharge date recorded for it. The record being checked is excluded.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DS_CCRS_402956
    /// </summary>
    public static class cGetCCRS_GetLastDischargeDate
    {
        // DS_CCRS_402956
        public static DataSet Execute(string admitDate, long recordID, long patientID, long institutionNumber)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(admitDate, recordID, patientID, institutionNumber));
        }

        private static ICommand Command(string admitDate, long recordID, long patientID, long institutionNumber)
        {
            StringBuilder sqlStatement = new StringBuilder();
            // Null discharge dates are replaced before max is taken. An admit date whose visits
            // all lack a discharge date therefore still gets a row, holding the isnull fallback
            // instead of null.
            sqlStatement.AppendLine("select admitdate, dischargedate = max(isnull(dischargedate, '')) ");
            sqlStatement.AppendLine("from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // v.AdmitDate < @admitDate keeps only admissions strictly before the current one, so a
            // visit on the same date is not listed.
            sqlStatement.AppendLine("where PatientID = " + patientID + " and v.AdmitDate < @admitDate and InstitutionNumber = " + institutionNumber + " and r.RecordID <> " + recordID);
            sqlStatement.AppendLine("group by admitdate ");

            cCommand commandObj = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, sqlStatement.ToString());
            // A null admitDate is passed as '', so the parameter is always bound.
            commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@admitDate", DbType.String, 50, admitDate ?? ""));
            return commandObj;
        }
    }
}
