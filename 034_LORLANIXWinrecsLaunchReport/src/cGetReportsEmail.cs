/*
 * Loads the email distribution rows for one report, giving each recipient's user code, address,
 * printers, copy count and upper-cased format code, into a table named "ReportEmail". Rows with a
 * null or empty address are left out.
 */
using System;
using System.Text;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.Winrecs.LaunchReport
{
    internal static class cGetReportsEmail
    {
        internal static DataSet Execute(ConnectionInfo cn, long[] hospitalLinks, long RecordID)
        {
            DataSet returnValue = new DataSet();
            SqlCommand objCommand = cn.CreateCommand(Command(hospitalLinks, RecordID), 30);
            cn.FillDataSet(returnValue, objCommand, "ReportEmail");
            return returnValue;
        }

        private static String Command(long[] hospitalLinks, long RecordID)
        {
            StringBuilder sbSQL = new StringBuilder();

            // table name 
            sbSQL.AppendLine("select r.UserCode, EMailAddress AS [Email], isnull(Printers, ''), isnull(PrintCopy, 0), upper(f.ValidateCode) ");
            sbSQL.AppendLine("from LU_Reports r ");
            sbSQL.AppendLine("join LU_ReportDistribution d on r.RecordID = d.RecordID ");
            sbSQL.AppendLine("join LU_Maintenance f on r.EMailFormat = f.RecordID ");

            sbSQL.AppendLine(string.Format("where r.RecordID = {0} and isnull(EMailAddress, '') <> '' ", RecordID));

            // With hospital ids, only rows with no hospital (null or 0) or one of the positive ids
            // are kept, e.g. {5, 0, 7} gives "in (0 ,5,7)". A null or empty array applies no
            // hospital filter.
            if (hospitalLinks != null && hospitalLinks.Length > 0)
            {
                sbSQL.Append(" and isnull(HospitalID, 0) in (0 ");

                foreach (long hId in hospitalLinks)
                {
                    if (hId > 0) sbSQL.Append(string.Format(@",{0}", hId));
                }

                sbSQL.AppendLine(") ");

            }

            return sbSQL.ToString();
        }
    }
}
