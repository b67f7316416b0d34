/*
 * Counts this patient's visit records at one institution (AppID 200000) whose stored birth date or
 * gender code disagrees with the values supplied. A result of 0 means every such record agrees.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DS_CCRS_124658
    /// </summary>
    public static class cGetCCRS_Check_Sex_BirthDate
    {
        // DS_CCRS_124658
        public static DataSet Execute(string birthdate, string gender, long institutionNumber, long patientID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(birthdate, gender, institutionNumber, patientID));
        }

        private static ICommand Command(string birthdate, string gender, long institutionNumber, long patientID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.AppendLine("select count(*)");
            sqlStatement.AppendLine("from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sqlStatement.AppendLine("inner join VH_Demographic d with (nolock) on r.RecordID = d.RecordID ");
            // Rows are narrowed to this patient and institution before the mismatch test. The IDs
            // are inlined as numbers.
            sqlStatement.AppendLine("where r.PatientID = " + patientID + " and InstitutionNumber = " + institutionNumber);
            sqlStatement.AppendLine("and AppID = 200000 ");
            // A record is counted when either field differs. For gender, the lookup's ValidateCode
            // is compared, or '' when the stored gender has no lookup row. A NULL stored birthdate
            // makes that comparison unknown, so such a row can only be counted through the gender
            // test.
            sqlStatement.AppendLine("and (d.birthdate <> @birthdate or isnull((select l.ValidateCode from LU_Lookups l where l.RecordID = d.gender), '') <> @gender)");

            cCommand commandObj = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, sqlStatement.ToString());
            // Null inputs are sent as ''. A null gender therefore agrees only with records whose
            // gender resolves to ''.
            commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@birthdate", DbType.String, 50, birthdate ?? ""));
            commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@gender", DbType.String, 50, gender ?? ""));
            return commandObj;
        }
    }
}
