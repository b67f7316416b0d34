/*
 * Lists the intervention rows of one abstract record from a caller-named table, ordered by
 * occurrence. Codes and attribute IDs are resolved through the ICD lookup tables.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cFetchAbstractInterventionCJRR
    {
        public static DataSet Execute(long recordID, string table)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, table));
        }

        private static ICommand Command(long recordID, string table)
        {
            var sb = new StringBuilder();

            sb.Append("select ");
            // Style 111 renders the episode start date as yyyy/mm/dd text.
            sb.Append(" convert(varchar(10), i.EpisodeStartDate, 111) ");
            sb.Append(" ,i.Code");
            sb.Append(" ,l1.ValidateCode");
            sb.Append(" ,i.ProviderNumber ");
            sb.Append(" ,l2.ValidateCode");
            sb.Append(" ,l3.ValidateCode ");

            sb.Append(" from ");
            // The table name is inserted into the statement as text. It must name a table with the
            // RecordID, Code, ProviderNumber, StatusAttribute, LocationAttribute, EpisodeStartDate
            // and Occurrence columns used here.
            sb.Append(table);
            sb.Append(" i with (nolock) ");

            sb.Append(" left join ICD_Interventions10 l1 (nolock) on i.Code = l1.RecordID ");
            sb.Append(" left join ICD_IntervAttStatus l2 (nolock) on i.StatusAttribute = l2.RecordID ");
            sb.Append(" left join ICD_IntervAttLocation l3 (nolock) on i.LocationAttribute = l3.RecordID ");

            sb.Append(" where i.RecordID = @recordID order by i.Occurrence ");

            var command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return command;
        }

    }
}
