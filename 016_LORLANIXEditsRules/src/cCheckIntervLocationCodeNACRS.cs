/*
 * Checks that a record id exists in LU_LookUps under lookup id 30811 and is valid on the search
 * date. It returns that record id when it is found, and 0 otherwise.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class cCheckIntervLocationCodeNACRS
    {
        public static long Execute(long recordID, string searchDate)
        {
            // A record id of zero or less returns 0 without querying, so 0 always means not found
            // or not valid.
            if (recordID <= 0)
            {
                return 0;
            }

            System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, searchDate));


            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                // The matched RecordID comes back through ParseLong, so a found record returns its
                // own id.
                return Common.cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(long recordID, string searchDate)
        {

            StringBuilder sb = new StringBuilder();
            // The lookup id is fixed in the SQL text; only the search date and the record id are
            // bound as parameters, and BETWEEN includes both validity ends.
            sb.Append(" select RecordID from LU_LookUps with (nolock) where LookUpID = 30811 and @searchDate between ValidFrom and ValidTo ");
            sb.Append(" and RecordID = @recordID ");

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd.Parameters.Include(new cParameter("@searchDate", DbType.DateTime, 0, searchDate));
            cmd.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return cmd;
        }
    }
}
