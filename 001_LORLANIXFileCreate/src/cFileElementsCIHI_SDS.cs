/*
 * Chooses the file-element builder for a fiscal batch year by handing the institution number to
 * one year-specific Execute method, with each method covering a range of years.
 */
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    internal static partial class cFileElementsCIHI_SDS
    {
        public static IFileElements Execute(string institutionNumber, string fiscalBatchYear)
        {
            // Years below 2013 get no builder, so callers must handle null.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
            {
                return null;
            }

            // Matching is on the exact year text, not on the parsed number.
            switch (fiscalBatchYear)
            {
                case "2013":
                    return Execute2013(institutionNumber);
                case "2014":
                case "2015":
                case "2016":
                case "2017":
                    return Execute2014(institutionNumber);
                case "2018":
                case "2019":
                case "2020":
                case "2021":
                    return Execute2018(institutionNumber);
                // Every other year that passed the numeric check lands here; for example, "2025"
                // uses the 2022 layout.
                default:
                    return Execute2022(institutionNumber);
            }
        }
    }
}
