/*
 * Joins the parts of an IAR file name with no separators or padding, e.g. batch year 2023, period
 * Q1, institution ABC and sequence 01 give IAR2023Q1ABC01.xml. An empty part simply drops out of
 * the name.
 */
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileNameCIHI_IAR_MHRS
    {
        public static string Execute(string clinicYear, string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            return Execute2022(batchYear, batchPeriod, institutionDisplay, sequenceNumber);

        } //Execute()

        private static string Execute2022(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {    
            var result = new StringBuilder();

            result.Append("IAR");
            result.Append(batchYear);
            result.Append(batchPeriod);
            result.Append(institutionDisplay);
            result.Append(sequenceNumber);
            result.Append(".xml");

            return result.ToString();
        } //Execute2022()
    } //cGetFileNameCIHI_IAR_MHRS
}
