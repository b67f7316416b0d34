namespace LORLANIX.WinRecs
{
    using System;

    using LORLANIX.Common;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cGetPeriodForClinic.Execute"/>
    /// </remarks>
    internal static class cGetPeriodForClinic
    {
        /// <summary>
        /// BatchPeriod is used only when the first seven characters of the start and end dates
        /// differ.
        /// </summary>
        public static string Execute(string BatchPeriod, string StartDate, string EndDate)
        {
            string sReportPeriod = "";
            String CurrFormatPeriod;
            Int32 CurrPeriod;

            if (cCommonMethods.Left(StartDate, 7) == cCommonMethods.Left(EndDate, 7))    // Monthly
            {
                // Shift the month back by 3 to the fiscal period; January to March wrap to the end of the fiscal year
                CurrFormatPeriod = cCommonMethods.SubString(EndDate, 5, 2);
                CurrPeriod = cCommonMethods.ParseInteger(CurrFormatPeriod);
                CurrPeriod += CurrPeriod >= 4 ? -3 : +9;

                // The period is padded to two digits. For example, an end month of 05 gives B-02
                // and an end month of 01 gives B-10.
                sReportPeriod = "B-" + (CurrPeriod < 10 ? @"0" : "") + CurrPeriod.ToString();
            }
            else
            {
                // For example, a BatchPeriod of 03 gives Q-03.
                sReportPeriod = "Q-" + BatchPeriod;
            }

            return sReportPeriod;
        }
    }
}
