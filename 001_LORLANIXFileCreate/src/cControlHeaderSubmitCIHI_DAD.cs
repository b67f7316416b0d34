/*
 * Produces the DAD submit control header as one fixed-width string whose trailing blank fill
 * depends on the batch year. Execute checks the year first. It then dispatches "2013", "2014" to
 * "2017", and later years to three builders that write identical leading fields.
 * cFileSeparationCIHI_DAD uses this class to build its single record.
 */
using LORLANIX.Common;
using System;
using System.Text;

namespace LORLANIX.FileCreate
{
  internal static class cControlHeaderSubmitCIHI_DAD
  {
    public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
    {
      // Any year under 2013 yields an empty string instead of a header.
      if (cCommonMethods.ParseInteger(batchYear) < 2013)
        return "";
      switch (batchYear)
      {
        case "2013":
          return Execute2013(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
        case "2014":
        case "2015":
        case "2016":
        case "2017":
          return Execute2014(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
      }
      // Years not listed above, if at least 2013, fall through to the 2018 layout.
      return Execute2018(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
    }

    private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
    {
      StringBuilder result = new StringBuilder();

      result.Append(institutionNumber);
      result.Append(batchYear);
      // A one-digit period or batch number gains a leading zero, and longer values are written in
      // full.
      result.Append(batchPeriod.PadLeft(2, '0'));
      result.Append(batchNumber.PadLeft(2, '0'));
      // The fixed literals "000" and "L" sit between the batch number and the count in every
      // layout.
      result.Append("000");
      result.Append("L");
      result.Append(batchCount.PadLeft(3, '0'));
      result.Append(batchType);
      // The header is stamped with today's date at build time, not with any batch date.
      result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
      result.Append(new string(' ', 20999));

      return result.ToString();
    }

    private static string Execute2014(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
    {
      StringBuilder result = new StringBuilder();

      result.Append(institutionNumber);
      result.Append(batchYear);
      result.Append(batchPeriod.PadLeft(2, '0'));
      result.Append(batchNumber.PadLeft(2, '0'));
      result.Append("000");
      result.Append("L");
      result.Append(batchCount.PadLeft(3, '0'));
      result.Append(batchType);
      result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
      // This filler length is all that distinguishes the 2014–2017 record from the 2013 and 2018
      // ones.
      result.Append(new string(' ', 3425));

      return result.ToString();
    }
    
    private static string Execute2013(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
    {
      StringBuilder result = new StringBuilder();

      result.Append(institutionNumber);
      result.Append(batchYear);
      result.Append(batchPeriod.PadLeft(2, '0'));
      result.Append(batchNumber.PadLeft(2, '0'));
      result.Append("000");
      result.Append("L");
      result.Append(batchCount.PadLeft(3, '0'));
      result.Append(batchType);
      result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
      // 2013 batches end with the shortest filler of the three layouts.
      result.Append(new string(' ', 2771));

      return result.ToString();
    }
  }
}
