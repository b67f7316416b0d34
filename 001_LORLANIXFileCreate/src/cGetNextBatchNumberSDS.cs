/*
 * Finds the highest SDS batch number already assigned to visits discharged in a date range for one
 * institution. When that number is 0 and the period is marked closed, it returns 1 instead.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    internal static class cGetNextBatchNumberSDS
    {
        /// <summary>
        /// This returns the next batch number available.
        /// </summary>
        public static int Execute(string institution, string batchYear, string batchPeriod, string batchDateFrom, string batchDateTo)
        {
            // An invalid institution or invalid dates return 0 before any lookup.
            if (cCommonMethods.ParseLong(institution) == 0 || !cCommonMethods.IsDate(batchDateFrom) || !cCommonMethods.IsDate(batchDateTo)) return 0;

            //If this batch has been closed then force batch number to one.
            string elementName = "BatchClosed_" + batchYear + "_" + batchPeriod.PadLeft(2, '0');
            // The element name joins the year and the two-digit period, so year 2019 with period
            // "3" reads "BatchClosed_2019_03". A value above 0 means the period is closed.
            int batchClosed = cCommonMethods.ParseInteger(cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(institution), elementName));
            
            int iBatchNumber = 0;
            System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(institution, batchDateFrom, batchDateTo));
            using (ds)
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    iBatchNumber = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                }
            }
            
            // Only a period with no numbered abstracts that is also closed is forced to 1. When
            // abstracts already carry batch numbers, the highest one is returned unchanged, not
            // incremented.
            if (iBatchNumber == 0 && batchClosed > 0)
            {
                return 1;//This facility has been closed, so force to one
            }

            return iBatchNumber;
        }

        private static ICommand Command(string institution, string batchDateFrom, string batchDateTo)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // isnull turns the max over no matching abstracts into 0, which the closed check above
            // relies on.
            sb.Append(" select isnull(max(a.BatchNumber), 0) ");
            sb.Append(" from VH_Visit v with (nolock) inner join SDS_Abstract a with (nolock) on v.RecordID = a.RecordID  ");

            sb.Append(" where v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(institution));
            sb.Append(" and v.DischargeDate between ");
            sb.Append(cCommonMethods.FormatVarchar(batchDateFrom));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(batchDateTo));

            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");

        }

    }

}
