/*
 * Builds a single control-header line: "1 ", the institution number, the batch year, a
 * one-character period code, the batch count zero-padded to six digits, and today's local date as
 * yyyyMMdd.
 */
using LORLANIX.Common;
using System;
using System.Globalization;

namespace LORLANIX.FileCreate;

internal static class cControlHeaderCIHI_MHRS
{
    public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
    {
        // Both branches call Execute2018, so every batch year gets the same header layout.
        if (batchYear == "2018")
        {
            return Execute2018(institutionNumber, batchYear, batchPeriod, batchCount);
        }
        return Execute2018(institutionNumber, batchYear, batchPeriod, batchCount);
    }

    private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
    {
        System.Text.StringBuilder infoName = new();
        infoName.Append("1 ");
        infoName.Append(institutionNumber);
        infoName.Append(batchYear);
        // A period of "FI" is written as "F"; any other period goes through cCommonMethods.Right
        // with a length of 1.
        if (batchPeriod == "FI")
        {
            infoName.Append("F");
        }
        else
        {
            infoName.Append(cCommonMethods.Right(batchPeriod, 1));
        }
        // PadLeft only widens the value: "42" becomes "000042", while a count longer than six
        // characters is kept whole and makes the line longer.
        infoName.Append(batchCount.PadLeft(6, '0'));
        // The invariant culture keeps the date in Gregorian digits whatever the user's locale is.
        infoName.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

        return infoName.ToString();
    }
}
