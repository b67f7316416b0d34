/*
 * Works out the from and to date strings for a batch period or a correction period from a province
 * code, a batch year and a period number. Callers construct it, call SetBatchPeriodDates or
 * SetCorrectionPeriodDates, then read BatchDateFrom and BatchDateTo, which stay empty until one of
 * those methods runs. Province code "9" or "BC" takes its dates from a lookup through
 * cFetchBatchPeriodDates. Every other code computes them, treating period 1 as April.
 */
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.WinRecs
{
    public class cFileCreateBatchDates
    {
        #region Properties
        public cFileCreateBatchDates(string provinceCode, string batchYear, string batchPeriod)
        {
            ProvinceCode = provinceCode;
            BatchYear = batchYear;
            BatchPeriod = batchPeriod;
            BatchDateFrom = "";
            BatchDateTo = "";
        }

        private string ProvinceCode { get; set; }

        private string BatchYear { get; set; }

        private string BatchPeriod { get; set; }

        public string BatchDateFrom { get; private set; }

        public string BatchDateTo { get; private set; }
        #endregion

        #region Public Methods
        public void SetBatchPeriodDates()
        {
            switch (ProvinceCode)
            {
                case "9":
                case "BC":
                    SetBatchPeriodDatesBC();
                    break;
                default:
                    SetBatchPeriodDatesStandard();
                    break;
            }
        }

        public void SetCorrectionPeriodDates()
        {
            switch (ProvinceCode)
            {
                case "9":
                case "BC":
                    SetCorrectionPeriodDatesBC();
                    break;
                default:
                    SetCorrectionPeriodDatesStandard();
                    break;
            }
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Period p of year y maps to calendar month p+3, rolling into y+1 past December, and the
        /// range covers that whole month. Example: year 2023 period 10 gives month 13, so January
        /// 2024, from 2024/01/01 to 2024/01/31. Period 11 of 2023 lands in February 2024, where
        /// DaysInMonth gives 29.
        /// </summary>
        private void SetBatchPeriodDatesStandard()
        {
            string batchDateFrom = "";
            string batchDateTo = "";

            int batchYear = cCommonMethods.ParseInteger(BatchYear);
            int batchPeriod = cCommonMethods.ParseInteger(BatchPeriod);

            // A year outside 1–9999 or a period outside 1–12 skips the arithmetic, leaving both
            // strings empty and keeping the DateTime constructors from throwing.
            if ((batchYear > 0) && (batchYear < 10000) && (batchPeriod > 0) && (batchPeriod < 13))
            {
                batchPeriod += 3;
                if (batchPeriod > 12)
                {
                    batchYear += 1;
                    batchPeriod -= 12;
                }

                int days = System.DateTime.DaysInMonth(batchYear, batchPeriod);

                batchDateFrom = (new System.DateTime(batchYear, batchPeriod, 1)).ToString("yyyy/MM/dd");
                batchDateTo = (new System.DateTime(batchYear, batchPeriod, days)).ToString("yyyy/MM/dd");
            }

            if (!cCommonMethods.IsDate(batchDateFrom))
            {
                batchDateFrom = "";
            }

            if (!cCommonMethods.IsDate(batchDateTo))
            {
                batchDateTo = "";
            }

            BatchDateFrom = cCommonMethods.FormatDate(batchDateFrom);
            BatchDateTo = cCommonMethods.FormatDate(batchDateTo);
        }

        /// <summary>
        /// Looks up the period number plus 110 for the batch year, so period 3 is requested as 113.
        /// Column 0 of the first row is taken as the start date and column 1 as the end date. With
        /// no data set or no rows, both dates stay empty.
        /// </summary>
        private void SetBatchPeriodDatesBC()
        {
            string batchDateFrom = "";
            string batchDateTo = "";

            DataSet dataSet = cFetchBatchPeriodDates.Execute(cCommonMethods.ParseInteger(BatchPeriod) + 110, cCommonMethods.ParseInteger(BatchYear));
            if ((dataSet != null) && (dataSet.Tables[0].Rows.Count > 0))
            {
                batchDateFrom = cCommonMethods.FormatDate(dataSet.Tables[0].Rows[0][0].ToString());
                batchDateTo = cCommonMethods.FormatDate(dataSet.Tables[0].Rows[0][1].ToString());
            }

            BatchDateFrom = cCommonMethods.FormatDate(batchDateFrom);
            BatchDateTo = cCommonMethods.FormatDate(batchDateTo);
        }

        /// <summary>
        /// The correction range starts at April 1 of the batch year and ends on the last day of the
        /// month the batch period maps to. Example: year 2023 period 12 gives month 15, so March
        /// 2024, and the range runs from 2023/04/01 to 2024/03/31.
        /// </summary>
        private void SetCorrectionPeriodDatesStandard()
        {
            string batchDateFrom = "";
            string batchDateTo = "";

            int batchYearStart = cCommonMethods.ParseInteger(BatchYear);
            int batchYearEnd = batchYearStart;
            int batchPeriodEnd = cCommonMethods.ParseInteger(BatchPeriod);

            if ((batchYearStart > 0) && (batchYearStart < 10000) && (batchPeriodEnd > 0) && (batchPeriodEnd < 13))
            {
                batchPeriodEnd += 3;
                if (batchPeriodEnd > 12)
                {
                    batchYearEnd += 1;
                    batchPeriodEnd -= 12;
                }

                int days = System.DateTime.DaysInMonth(batchYearEnd, batchPeriodEnd);

                batchDateFrom = (new System.DateTime(batchYearStart, 4, 1)).ToString("yyyy/MM/dd");
                batchDateTo = (new System.DateTime(batchYearEnd, batchPeriodEnd, days)).ToString("yyyy/MM/dd");
            }

            if (!cCommonMethods.IsDate(batchDateFrom))
            {
                batchDateFrom = "";
            }

            if (!cCommonMethods.IsDate(batchDateTo))
            {
                batchDateTo = "";
            }

            BatchDateFrom = cCommonMethods.FormatDate(batchDateFrom);
            BatchDateTo = cCommonMethods.FormatDate(batchDateTo);
        }

        /// <summary>
        /// Uses the same lookup as the BC batch path but keeps only the end date from column 1. The
        /// start is April 1 of BatchYear, and both dates stay empty when the lookup returns no
        /// rows.
        /// </summary>
        private void SetCorrectionPeriodDatesBC()
        {
            string batchDateFrom = "";
            string batchDateTo = "";

            DataSet dataSet = cFetchBatchPeriodDates.Execute(cCommonMethods.ParseInteger(BatchPeriod) + 110, cCommonMethods.ParseInteger(BatchYear));
            if ((dataSet != null) && (dataSet.Tables[0].Rows.Count > 0))
            {
                batchDateFrom = (new System.DateTime(cCommonMethods.ParseInteger(BatchYear), 4, 1)).ToString("yyyy/MM/dd");
                batchDateTo = dataSet.Tables[0].Rows[0][1].ToString();
            }

            BatchDateFrom = cCommonMethods.FormatDate(batchDateFrom);
            BatchDateTo = cCommonMethods.FormatDate(batchDateTo);
        }
        #endregion
    }
}
