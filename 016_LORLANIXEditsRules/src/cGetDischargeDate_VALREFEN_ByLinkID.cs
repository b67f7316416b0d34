/*
 * Returns the latest DischargeDate among AppID 100001 visits linked to the given ID, as text. It
 * returns "" when there are none.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetDischargeDate_VALREFEN_ByLinkID
    {
        public static string Execute(long linkID)
        {
            using (DataSet dataSetObj = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(linkID)))
            {
                if (dataSetObj == null ||
                    dataSetObj.Tables[0].Rows.Count == 0)
                {
                    // A missing DataSet or no matching visit gives "", the same result as a visit
                    // with a null discharge date.
                    return "";
                }

                return dataSetObj.Tables[0].Rows[0][0].ToString();
            }
        }

        private static ICommand Command(long linkID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            // isnull changes only the returned value; the ordering uses the raw column. SQL Server
            // sorts NULL lowest, so with desc a dated visit comes before one with no discharge
            // date.
            sqlStatement.Append("select top 1 isnull(DischargeDate, '') ");
            sqlStatement.Append("from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID ");
            sqlStatement.Append("where AppID = 100001 and LinkID = " + linkID + " ");
            sqlStatement.Append("order by DischargeDate desc ");
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
    }
}
