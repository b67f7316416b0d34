/*
 * Counts other visit records with AppID 200000 that share the patient, institution and admit date
 * of the record being checked. The count is returned as the single cell of the DataSet.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DS_CCRS_029097
    /// </summary>
    public static class cGetCCRS_CheckSameAdmitDate_AD
    {
        // DS_CCRS_029097
        public static DataSet Execute(string admitDate, long recordID, long patientID, long institutionNumber)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(admitDate, recordID, patientID, institutionNumber));
        }

        private static ICommand Command(string admitDate, long recordID, long patientID, long institutionNumber)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.AppendLine("select count(*)");
            sqlStatement.AppendLine("from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // The record itself is excluded by r.RecordID <> recordID, so a count of 0 means no
            // other record has that admission. The numeric IDs are written into the text, while
            // the date is sent as a parameter.
            sqlStatement.AppendLine("where PatientID = " + patientID + " and v.AdmitDate = @admitDate and InstitutionNumber = " + institutionNumber + " and r.RecordID <> " + recordID);
            sqlStatement.AppendLine("and AppID = 200000 ");

            cCommand commandObj = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, sqlStatement.ToString());
            // A null admitDate is sent as '', so the parameter always carries a value.
            commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@admitDate", DbType.String, 50, admitDate ?? ""));
            return commandObj;
        }
    }
}
