/*
 * Looks up the CIHIYear element stored for one institution record and returns its value as text,
 * or an empty string when nothing is found.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cGetFileCreateBatchYearFC
    {
        public static string Execute(long recordID)
        {
            var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
            using (dataSet)
            {
                // Only the first cell of the first row is read, so if several rows match, the
                // first one returned is used.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return "";
                }

                return dataSet.Tables[0].Rows[0][0].ToString();
            }
        }

        private static ICommand Command(long recordID)
        {
            var sql = new StringBuilder();
            sql.Append("select [KeyValue] from [INST_Elements] with(nolock)  where [KeyCode] = 'CIHIYear' and [RecordID] = ");
            sql.Append(recordID);
            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
