/*
 * Counts a patient's records that are neither profiles nor deleted and whose status IsFileCreate
 * holds one of five fixed codes. Execute returns that count, or 0 when no data or rows come back.
 */
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cAccessVisitFileCreateCount
    {
        public static int Execute(long source)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(source));

            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return 0;

            return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
        }

        private static ICommand Command(long source)
        {
            StringBuilder command = new StringBuilder();

            command.Append(" select count(*) from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
            // isnull maps missing flags to 0. A null IsProfile or IsDelete therefore passes, while
            // a null IsFileCreate becomes 0, which is not among the listed codes.
            command.Append(" where isnull(r.IsProfile, 0) = 0 and isnull(r.IsDelete, 0) = 0 and isnull(s.IsFileCreate, 0) in (2082, 4002, 4003, 5152, 6152) and r.PatientID = ");
            command.Append(source);

            return new cCommand(eCommandType.TextAdHocQuery, command.ToString());
        }
    }
}
