/*
 * Finds CJRR records of the given type that belong to the same patient admission as an abstract.
 * The shared select text from cSelectRecordCJRR supplies the columns and the aliases r, v and ca
 * that these filters use. The result comes back as a DataSet.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cFecthRecordCJRR_Abstract
    {
        public static DataSet Fetch(string cjrrType, long institutionNumber, long patientID, string admitDate, string admitTime)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(cjrrType, institutionNumber, patientID, admitDate, admitTime));
        }

        private static ICommand Command(string cjrrType, long institutionNumber, long patientID, string admitDate, string admitTime)
        {
            var sb = new StringBuilder();
            sb.Append(cSelectRecordCJRR.Execute(cjrrType));
            // Only non-profile records with no link (LinkID null or 0) qualify.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and (r.LinkID is null or r.LinkID = @linkID) ");
            // The institution may match either the visit's number or the abstract institution
            // number stored on the CJRR record. Admit date and time must then match exactly as
            // text.
            sb.Append(" and (v.InstitutionNumber = @institutionNumber or ca.AbstractInstNumber = @institutionNumber) ");
            sb.Append(" and r.PatientID = @patientID ");
            sb.Append(" and v.AdmitDate = @admitDate ");
            sb.Append(" and v.AdmitTime = @admitTime ");

            var command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@linkID", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, institutionNumber));
            command.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, patientID));
            command.Parameters.Include(new cParameter("@admitDate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, admitTime));

            return command;
        }
    }
}
