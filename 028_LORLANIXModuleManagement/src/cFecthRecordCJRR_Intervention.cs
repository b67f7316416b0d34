/*
 * Finds CJRR records of the given type for a patient, institution and intervention date that also
 * match a record type, replacement type and side location. The select text comes from
 * cSelectRecordCJRR, and the filters here rely on its aliases r, v and ca. Every caller value is
 * bound as a parameter, and the three type values are supplied as lookup validate codes.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cFecthRecordCJRR_Intervention
    {
        public static DataSet Fetch(string cjrrType, long institutionNumber, long patientID, string interventionDate, string recordType, string replacementType, string sideLocation)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(cjrrType, institutionNumber, patientID, interventionDate, recordType, replacementType, sideLocation));
        }

        private static ICommand Command(string cjrrType, long institutionNumber, long patientID, string interventionDate, string recordType, string replacementType, string sideLocation)
        {
            var sb = new StringBuilder();
            sb.Append(cSelectRecordCJRR.Execute(cjrrType));
            // Unlike the other CJRR fetches, this one does not restrict LinkID, so linked records
            // are returned too. The institution must match the abstract institution number on the
            // CJRR record, and the intervention date is compared with the visit date.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and ca.AbstractInstNumber = ");
            sb.Append("@institutionNumber");
            sb.Append(" and r.PatientID = ");
            sb.Append("@patientID");
            sb.Append(" and v.VisitDate = ");
            sb.Append("@interventionDate");

            // Type "H" selects one set of lookup list IDs; any other value, including null,
            // selects the other set. Each subquery turns a validate code into lookup record IDs,
            // so a code missing from its list yields no rows.
            if (cjrrType == "H")
            {
                sb.Append(" and RecordType in (select RecordID from LU_LookUps with (nolock) where LookUpID = 40102 and ValidateCode = ");
                sb.Append("@recordType");
                sb.Append(") and ReplacementType in (select RecordID from LU_LookUps with (nolock) where LookUpID = 40124 and ValidateCode = ");
                sb.Append("@replacementType");
                sb.Append(") and SideLocation in (select RecordID from LU_LookUps with (nolock) where LookUpID = 40123 and ValidateCode = ");
                sb.Append("@sideLocation");
                sb.Append(")");
            }
            else
            {
                sb.Append(" and RecordType in (select RecordID from LU_LookUps with (nolock) where LookUpID = 50102 and ValidateCode = ");
                sb.Append("@recordType");
                sb.Append(") and ReplacementType in (select RecordID from LU_LookUps with (nolock) where LookUpID = 50124 and ValidateCode = ");
                sb.Append("@replacementType");
                sb.Append(") and SideLocation in (select RecordID from LU_LookUps with (nolock) where LookUpID = 50123 and ValidateCode = ");
                sb.Append("@sideLocation");
                sb.Append(")");
            }

            var command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.Int64, 0, institutionNumber));
            command.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, patientID));
            command.Parameters.Include(new cParameter("@interventionDate", DbType.String, 50, interventionDate));
            command.Parameters.Include(new cParameter("@recordType", DbType.String, 50, recordType));
            command.Parameters.Include(new cParameter("@replacementType", DbType.String, 50, replacementType));
            command.Parameters.Include(new cParameter("@sideLocation", DbType.String, 50, sideLocation));

            return command;
        }
    }
}
