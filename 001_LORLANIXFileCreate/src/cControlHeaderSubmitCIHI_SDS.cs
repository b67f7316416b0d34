/*
 * Builds the fixed-width control header line for an SDS submit file and picks its layout by batch
 * year. Years before 2013 get an empty string. 2013 goes to one builder, 2014 through 2017 to a
 * second, and every other year to a third. All three builders write the same 29 leading characters
 * and differ only in how much blank fill trails them.
 */
using System;
using LORLANIX.Common;
using System.Globalization;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Create the header submit file control record.
    /// </summary>
    internal static class cControlHeaderSubmitCIHI_SDS
    {
        public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            int iBatchYear = cCommonMethods.ParseInteger(batchYear);
            // A year below 2013 yields a zero-length string instead of a header.
            if (iBatchYear < 2013) return "";

            // The switch tests the original text, not the parsed number. So "2019", or any value
            // not listed such as a year written with a leading zero, falls to the 2018 layout.
            switch (batchYear)
            {
                case "2013":
                    return cControlHeaderSubmitCIHI_SDS.Execute2013(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
                case "2014":
                case "2015":
                case "2016":
                case "2017":
                    return cControlHeaderSubmitCIHI_SDS.Execute2014(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
                default:
                    return cControlHeaderSubmitCIHI_SDS.Execute2018(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
            }
        }

        private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(institutionNumber);//5
            sb.Append(batchYear);//4
            // PadLeft only widens: period "3" becomes "03". A three-character value is kept whole
            // and shifts every later field.
            sb.Append(batchPeriod.PadLeft(2, '0'));//2
            sb.Append(batchNumber.PadLeft(2, '0'));//2
            sb.Append("000");//3
            sb.Append("L");//1
            sb.Append(batchCount.PadLeft(3, '0'));//3
            sb.Append(batchType);//1
            // Stamps today's date from the local clock. The invariant culture keeps it as eight
            // Gregorian digits whatever the machine's culture is.
            sb.Append(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));//8
            // With every field at its commented width, 29 characters plus 20999 blanks gives a
            // 21028-character line.
            sb.Append(new String(' ', 20999));

            return sb.ToString();
        }

        private static string Execute2014(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(institutionNumber);//5
            sb.Append(batchYear);//4
            sb.Append(batchPeriod.PadLeft(2, '0'));//2
            sb.Append(batchNumber.PadLeft(2, '0'));//2
            sb.Append("000");//3
            sb.Append("L");//1
            sb.Append(batchCount.PadLeft(3, '0'));//3
            sb.Append(batchType);//1
            sb.Append(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));//8
            // 29 leading characters plus 3425 blanks gives 3454 characters when the fields match
            // their widths.
            sb.Append(new String(' ', 3425));

            return sb.ToString();
        }

        private static string Execute2013(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(institutionNumber);//5
            sb.Append(batchYear);//4
            sb.Append(batchPeriod.PadLeft(2, '0'));//2
            sb.Append(batchNumber.PadLeft(2, '0'));//2
            sb.Append("000");//3
            sb.Append("L");//1
            sb.Append(batchCount.PadLeft(3, '0'));//3
            sb.Append(batchType);//1
            sb.Append(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));//8
            // 29 plus 2771 blanks gives a 2800-character record.
            sb.Append(new String(' ', 2771));

            return sb.ToString();
        }
    }
}
