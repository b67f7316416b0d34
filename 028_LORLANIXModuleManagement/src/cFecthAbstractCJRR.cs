/*
 * Loads one abstract record together with its demographic and visit details. Fetch builds a
 * parameterised statement, passes it to the shared data access instance and returns the resulting
 * DataSet. The left outer joins keep the record row even when demographic, visit or lookup rows
 * are missing; those columns are then null.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cFecthAbstractCJRR
    {
        public static DataSet Fetch(long abstractID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(abstractID));
        }

        private static ICommand Command(long abstractID)
        {
            var sb = new StringBuilder();

            sb.Append("select ");
            sb.Append(" r.RecordID  ");
            sb.Append(" ,r.AppID ");
            sb.Append(" ,r.PatientID ");
            sb.Append(" ,r.HospitalID ");
            sb.Append(" ,v.InstitutionNumber ");
            sb.Append(" ,v.AdmitDate ");
            sb.Append(" ,v.AdmitTime ");
            sb.Append(" ,v.DischargeDate ");
            sb.Append(" ,v.DischargeTime ");
            sb.Append(" ,d.MaidenName ");
            sb.Append(" ,d.LastName ");
            sb.Append(" ,d.MiddleName ");
            sb.Append(" ,d.FirstName ");
            // Gender and province are stored as lookup record IDs and are turned into their
            // ValidateCode. Both output columns carry that same name, so their position in the
            // select list tells them apart.
            sb.Append(" ,l1.ValidateCode ");
            sb.Append(" ,d.BirthDate ");
            sb.Append(" ,d.PostalCode ");
            sb.Append(" ,d.HealthCareNumber ");
            sb.Append(" ,d.HCNVersion  ");
            sb.Append(" ,l2.ValidateCode ");
            sb.Append(" ,v.DiagnosisCode ");


            sb.Append(" from VH_Record r with (nolock) ");
            sb.Append(" left outer join VH_Demographic d with (nolock) on r.RecordID = d.RecordID ");
            sb.Append(" left outer join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");

            sb.Append(" left join LU_LookUps l1 with (nolock) on d.Gender = l1.RecordID ");
            sb.Append(" left join LU_LookUps l2 with (nolock) on d.HCNProvince = l2.RecordID ");

            // Profile records are excluded: only rows whose IsProfile is null or 0 qualify.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.RecordID = @recordID ");

            var command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, abstractID));

            return command;
        }
    }
}
