/*
 * Reads the InformalSupport value from the VALREFEN_Demographic row with the given record ID. It
 * returns the value as a long, or 0 when there is no row.
 */
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetDischargeAssessment_InformalSupport
    {
        public static long Execute(long linkID)
        {
            using (DataSet dataSetObj = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(linkID)))
            {
                // A null DataSet and an empty table both return 0, the same result as a stored 0.
                if (dataSetObj == null ||
                    dataSetObj.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                // The value is converted through its string form by cCommonMethods.ParseLong.
                return cCommonMethods.ParseLong(dataSetObj.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(long linkID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.Append("select InformalSupport from VALREFEN_Demographic with (nolock) where RecordID = ");
            sqlStatement.Append(linkID);
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
    }
}
