/*
 * Looks up the three default diagnosis codes stored in HL7_DefaultDiagnosis for a presenting
 * complaint. Execute runs the query built by Command through a data access instance that is
 * disposed after the call, and returns null if anything throws.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    internal static class cFetchDefaultDiagnosis_QuameRix
    {
        public static DataSet Execute(string presentingComplain)
        {
            try
            {
                using (IDataAccess data = cDataAccess.GetInstance())
                {
                    return data.RetrieveStatement(Command(presentingComplain));
                }
            }
            catch { }
            return null;
        }

        private static ICommand Command(string presentingComplain)
        {
            StringBuilder statement = new StringBuilder();
            // isnull turns NULL diagnosis columns into empty strings, so callers can read DG1, DG2
            // and DG3 as text.
            statement.AppendLine("select DG1 = isnull(Diagnosis1, ''), DG2 = isnull(Diagnosis2, ''), DG3 = isnull(Diagnosis3, '') ");
            statement.AppendLine("from HL7_DefaultDiagnosis ");
            statement.AppendLine("where PresentingComplaint = @PresentingComplaint ");

            DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.ParameterizedQuery, statement.ToString());
            // A null complaint is sent as an empty string, so the parameter always carries a
            // value.
            command.Parameters.Include(new DataAccess.cParameter("@PresentingComplaint", DbType.String, -1, presentingComplain ?? ""));
            return command;
        }
    }
}
