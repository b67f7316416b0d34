/*
 * Reports whether another abstract already uses a declaration number. A parameterised query
 * searches two abstract tables, each joined to its visit, for rows with the same declaration
 * number whose discharge date falls within the given range, leaving out the record being checked.
 * The method returns true if the query returns any row.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class cCheckDeclarationDuplicate
    {
        public static bool Execute(eModuleType moduleType, string institutionType, long recordID, string declaration, string dateFrom, string dateTo)
        {
            // An empty declaration returns false without querying the database.
            if (declaration.Length == 0)
            {
                return false;
            }

            System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(moduleType, institutionType, recordID, declaration, dateFrom, dateTo));

            using (ds)
            {
                // Both a null dataset and an empty first table count as no duplicate.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return false;
                }

                return true;
            }
        }

        private static ICommand Command(eModuleType moduleType, string institutionType, long recordID, string declaration, string dateFrom, string dateTo)
        {

            StringBuilder sb = new StringBuilder();
            // BETWEEN includes both ends, so a discharge date equal to dateFrom or dateTo still
            // counts as a match.
            sb.Append(" select m.RecordID, m.DeclarationNumber from DAD_MADE_Abstract m with (nolock) inner join VH_Visit v with (nolock) on m.RecordID = v.RecordID where m.RecordID <> @recordID ");
            sb.Append(" and m.DeclarationNumber = @declaration and v.DischargeDate between @dateFrom and @dateTo ");
            // UNION merges the matches from both abstract tables and drops identical rows; any
            // single match is enough to return true.
            sb.Append(" union select m.RecordID, m.DeclarationNumber from SDS_MADE_Abstract m with (nolock) inner join VH_Visit v with (nolock) on m.RecordID = v.RecordID where m.RecordID <> @recordID ");
            sb.Append(" and m.DeclarationNumber = @declaration and v.DischargeDate between @dateFrom and @dateTo ");

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            // The excluded record id, the declaration (length 50) and both date bounds are bound
            // as parameters, never joined into the SQL text.
            cmd.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            cmd.Parameters.Include(new cParameter("@declaration", DbType.String, 50, declaration));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, dateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime, 0, dateTo));

            return cmd;
         }
    }
}
