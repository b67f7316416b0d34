/*
 * Checks that an institution record id exists in the institutions table and is valid on the search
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
    public static class cCheckInstitutionCode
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

                // The first column of the first row is the RecordID that was matched, so a found
                // record returns its own id, parsed through ParseLong.
                return Common.cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(long recordID, string searchDate)
        {

            StringBuilder sb = new StringBuilder();
            // BETWEEN includes both ends, so a search date equal to ValidFrom or ValidTo still
            // counts as valid.
            sb.Append(" select RecordID from LU_Institutions with (nolock) where @searchDate between ValidFrom and ValidTo ");
            sb.Append(" and RecordID = @recordID ");

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd.Parameters.Include(new cParameter("@searchDate", DbType.DateTime, 0, searchDate));
            cmd.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return cmd;
        }
    }
}
