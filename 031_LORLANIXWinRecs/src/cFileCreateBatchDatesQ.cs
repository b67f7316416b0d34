/*
 * Computes batch or correction date ranges for period codes of the form "Q-nn" and "B-nn". Quarter
 * codes get fixed quarter dates counted from April. "B-" codes are handed to cFileCreateBatchDates
 * with the last two characters of the code as the period number, so its province handling and
 * lookups apply. As with that class, callers run one of the two methods and then read
 * BatchDateFrom and BatchDateTo.
 */
using LORLANIX.Common;
using System;

namespace LORLANIX.WinRecs
{
    public class cFileCreateBatchDatesQ
    {
        #region Properties
        public cFileCreateBatchDatesQ(string provinceCode, string batchYear, string batchPeriod)
        {
            ProvinceCode = provinceCode;
            BatchYear = batchYear;
            BatchPeriod = batchPeriod;
            // Keeps the last two characters, so "B-07" becomes "07". This is the value passed on
            // for B periods.
            BatchPeriodNumber = cCommonMethods.Right(batchPeriod, 2);
            BatchDateFrom = "";
            BatchDateTo = "";
        }

        private string ProvinceCode { get; set; }

        private string BatchYear { get; set; }

        private string BatchPeriod { get; set; }

        private string BatchPeriodNumber { get; set; }

        public string BatchDateFrom { get; private set; }

        public string BatchDateTo { get; private set; }
        #endregion

        #region Public Methods
        public void SetBatchPeriodDates()
        {
            #region Q Schema
            string batchDateFrom = "";
            string batchDateTo = "";

            int batchYear = cCommonMethods.ParseInteger(BatchYear);

            // A year of 0 or above 9999 returns early, leaving both dates empty as the constructor
            // set them.
            if ((batchYear == 0) || (batchYear > 9999))
            {
                return;
            }

            // Quarterly periods use fixed quarter dates
            switch (BatchPeriod)
            {
                // Example: year 2023 with Q-01 yields 2023/04/01 to 2023/06/30.
                case "Q-01":
                    batchDateFrom = (new DateTime(batchYear, 4, 1)).ToString("yyyy/MM/dd");
                    batchDateTo = (new DateTime(batchYear, 06, 30)).ToString("yyyy/MM/dd");
                    break;
                case "Q-02":
                    batchDateFrom = (new DateTime(batchYear, 7, 1)).ToString("yyyy/MM/dd");
                    batchDateTo = (new DateTime(batchYear, 9, 30)).ToString("yyyy/MM/dd");
                    break;
                case "Q-03":
                    batchDateFrom = (new DateTime(batchYear, 10, 1)).ToString("yyyy/MM/dd");
                    batchDateTo = (new DateTime(batchYear, 12, 31)).ToString("yyyy/MM/dd");
                    break;
                // The fourth quarter falls in the next calendar year, so year 2023 yields
                // 2024/01/01 to 2024/03/31.
                case "Q-04":
                    batchDateFrom = (new DateTime(batchYear + 1, 1, 1)).ToString("yyyy/MM/dd");
                    batchDateTo = (new DateTime(batchYear + 1, 3, 31)).ToString("yyyy/MM/dd");
                    break;

                // Delegate reference dates for the B periods to the method in cFileCreateBatchDates for calculation
                case "B-01":
                case "B-11":
                case "B-02":
                case "B-12":
                case "B-03":
                case "B-13":
                case "B-04":
                case "B-05":
                case "B-06":
                case "B-07":
                case "B-08":
                case "B-09":
                case "B-10":
                    {
                        // A new helper is built on each call with the same province and year. Its
                        // results have already gone through FormatDate and pass through it again
                        // below.
                        cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(ProvinceCode, BatchYear, BatchPeriodNumber);
                        fileCreateBatchDates.SetBatchPeriodDates();
                        batchDateTo = fileCreateBatchDates.BatchDateTo;
                        batchDateFrom = fileCreateBatchDates.BatchDateFrom;
                        break;
                    }
            }

            // A period code that matches no case leaves both values empty before formatting.
            BatchDateFrom = cCommonMethods.FormatDate(batchDateFrom);
            BatchDateTo = cCommonMethods.FormatDate(batchDateTo);

            #endregion
        }

        /// <summary>
        /// Uses the same arithmetic as the standard correction path in cFileCreateBatchDates, with
        /// no province branch. The range runs from April 1 of BatchYear to the last day of the
        /// month three after the period. Example: year 2022 period 9 gives 2022/04/01 to
        /// 2022/12/31.
        /// </summary>
        public void SetCorrectionPeriodDates()
        {
            string batchDateFrom = "";
            string batchDateTo = "";

            int batchYearStart = cCommonMethods.ParseInteger(BatchYear);
            int batchYearEnd = batchYearStart;
            int batchPeriodEnd = cCommonMethods.ParseInteger(BatchPeriod);

            // These bounds keep the DateTime constructors below from throwing; any other input
            // leaves both dates empty.
            if ((batchYearStart > 0) && (batchYearStart < 10000) && (batchPeriodEnd > 0) && (batchPeriodEnd < 13))
            {
                batchPeriodEnd += 3;
                if (batchPeriodEnd > 12)
                {
                    batchYearEnd += 1;
                    batchPeriodEnd -= 12;
                }

                int days = DateTime.DaysInMonth(batchYearEnd, batchPeriodEnd);

                batchDateFrom = (new DateTime(batchYearStart, 4, 1)).ToString("yyyy/MM/dd");
                batchDateTo = (new DateTime(batchYearEnd, batchPeriodEnd, days)).ToString("yyyy/MM/dd");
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
        #endregion
    }
}
