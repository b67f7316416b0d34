/*
 * Reads the CIHIPeriod entry stored in INST_Elements for one record ID. It returns its KeyValue as
 * a string, or an empty string when no row is found.
 */
namespace LORLANIX.WinRecs
{
    using System;
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cGetFileCreateBatchPeriod.Execute"/>
    /// <see cref="cGetFileCreateBatchPeriod.Command"/>
    /// </remarks>
    internal static class cGetFileCreateBatchPeriod
    {
        public static String Execute(Int64 recordID)
        {
            DataSet ds;

            using (ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID)))
            {
                // A null DataSet and an empty first table both map to the same empty string.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }

                // If several rows match, the first row returned by the database supplies the
                // value. Only its first column, KeyValue, is read.
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }

        private static ICommand Command(Int64 recordID)
        {
            StringBuilder builder = new();

            builder.Append("select ");
            builder.Append("[KeyValue] ");
            builder.Append("from ");
            builder.Append("[INST_Elements] with(nolock) ");
            // Apart from this key name, the query has the same shape as the one in
            // cGetFileCreateBatchYear.
            builder.Append("where [KeyCode] = 'CIHIPeriod'");
            builder.Append(" and [RecordID] = ");
            builder.Append(recordID);

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
