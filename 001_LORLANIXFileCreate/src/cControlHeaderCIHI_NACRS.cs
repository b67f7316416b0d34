/*
 * Builds a single fixed-width control header line for a batch file, choosing one of two layouts by
 * batch year. Years parsing below 2013 get an empty string, exact years 2013 to 2015 go to
 * Execute2013 and every other year goes to Execute2016. The two builders append the same fields in
 * the same order and differ only in the fixed code after the institution number.
 */
namespace LORLANIX.FileCreate
{
    using System;
    using System.Globalization;
    using System.Text;

    using LORLANIX.Common;

    internal static class cControlHeaderCIHI_NACRS
    {
        public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount, string periodClosure, string submissionLevelCode)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2013)
            {
                return "";
            }
            // The switch compares the raw text, so only exactly "2013", "2014" or "2015" reach the
            // older layout; "2020", for example, falls to the default branch.
            switch (batchYear)
            {
                case "2013":
                case "2014":
                case "2015":
                    return Execute2013(institutionNumber, batchPeriod, batchCount, periodClosure, submissionLevelCode);
                case "2016":
                default:
                    return Execute2016(institutionNumber, batchPeriod, batchCount, periodClosure, submissionLevelCode);
            }
        }

        private static string Execute2016(string institutionNumber, string batchPeriod, string batchCount, string periodClosure, string submissionLevelCode)
        {
            StringBuilder result = new();
            _ = result.Append("0");
            _ = result.Append(institutionNumber);
            _ = result.Append("M0044");
            // Period and count are left-padded with zeros but never cut, so period "3" becomes
            // "03" and count "45" becomes "000045"; longer values widen the line.
            _ = result.Append(batchPeriod.PadLeft(2, '0'));
            _ = result.Append(periodClosure);
            _ = result.Append(batchCount.PadLeft(6, '0'));
            // Local date at the time of the call, formatted with invariant culture so the digits
            // and calendar do not follow the user's locale.
            _ = result.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // A width of 1 only turns an empty code into a single space; any non-empty code passes
            // through unchanged.
            _ = result.Append(submissionLevelCode.PadLeft(1, ' '));
            _ = result.Append(new String(' ', 71));
            return result.ToString();
        }

        private static string Execute2013(string institutionNumber, string batchPeriod, string batchCount, string periodClosure, string submissionLevelCode)
        {
            StringBuilder result = new();
            _ = result.Append("0");
            _ = result.Append(institutionNumber);
            _ = result.Append("M0004");
            _ = result.Append(batchPeriod.PadLeft(2, '0'));
            _ = result.Append(periodClosure);
            _ = result.Append(batchCount.PadLeft(6, '0'));
            _ = result.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            _ = result.Append(submissionLevelCode.PadLeft(1, ' '));
            _ = result.Append(new String(' ', 71));
            return result.ToString();
        }
    }
}
