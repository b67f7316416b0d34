/*
 * Lists a patient's volume record IDs from VOL_Record, newest ValidTo first, with ties going to
 * the higher VolumeNumber. Execute rejects patient IDs of 0 or less. Command adds the hospital
 * filter only for a positive hospitalID and the date filter only when visitDate passes IsDate.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetVolumesByPatient
    {
        #region Main
        public static DataSet Execute(long patientID, long hospitalID, string visitDate)
        {
            if ( patientID <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(patientID, hospitalID, visitDate));
        }

        private static ICommand Command(long patientID, long hospitalID, string visitDate)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();
            string sqlStatement = " select RecordID from dbo.VOL_Record r with (nolock) where r.PatientID = @patientID ";

            if (hospitalID > 0L)
            {
                sqlStatement += " and HospitalID = @hospitalID ";
            }

            // When visitDate fails IsDate, including when it is empty, the date filter is dropped
            // and all of the patient's volumes are listed.
            if (cCommonMethods.IsDate(visitDate))
            {
                sqlStatement += " and @visitDate between ValidFrom and ValidTo ";
            }

            sqlStatement += " order by ValidTo desc, VolumeNumber desc ";
            strSQL.Append(sqlStatement);
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, strSQL.ToString());
            // All three parameters are added in every case, even when the hospital or date clause
            // was left out of the statement.
            command.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, patientID));
            command.Parameters.Include(new cParameter("@hospitalID", DbType.Int64, 0, hospitalID));
            command.Parameters.Include(new cParameter("@visitDate", DbType.String, 50, visitDate));
            return command;
        }
        #endregion
    }
}
