/*
 * Builds a fixed-width DAD control header line from batch values, with the layout picked by batch
 * year. Execute routes "2013" to one builder, "2014" through "2017" to a second, and every other
 * year of at least 2013 to the 2018 builder. All three builders append the same fields in the same
 * order. They differ only in how many trailing blanks follow the date, so the record length
 * depends on the year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Text;

namespace LORLANIX.FileCreate
{
  internal static class cControlHeaderSeparationCIHI_DAD
  {
    public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
    {
      // Years below 2013 get no header, and the caller receives an empty string.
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
      // A year that parses to 2013 or later but matches no case above, such as "2030", uses the
      // 2018 layout.
      return Execute2018(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
    }

    private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
    {
      StringBuilder result = new StringBuilder();

      result.Append(institutionNumber);
      result.Append(batchYear);
      // PadLeft only widens a value. Period "3" becomes "03", but a three-character value stays
      // three characters and shifts every later field to the right.
      result.Append(batchPeriod.PadLeft(2, '0'));
      result.Append(batchNumber.PadLeft(2, '0'));
      result.Append("000");
      result.Append("L");
      // The count is zero-filled to three places, so "7" becomes "007".
      result.Append(batchCount.PadLeft(3, '0'));
      result.Append(batchType);
      // The date is the run date from the local clock, written as eight digits with the invariant
      // culture so the digits do not vary by machine locale.
      result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
      // The 2018 layout carries far more trailing blanks than the 2013 and 2014 layouts.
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
      // This blank run is the only thing that sets the 2014–2017 record apart from the other two
      // layouts.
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
      // The 2013 layout ends with the shortest blank run of the three.
      result.Append(new string(' ', 2771));

      return result.ToString();
    }
  }
}
