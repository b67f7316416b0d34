/*
 * Builds a one-line header for DAD or NACRS records from record values, the record count and a
 * date with its slashes removed. The line is padded with spaces to a fixed width and ended with
 * CRLF; any other module type gets only CRLF.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;
using System.Text;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// This custom header is specific to Reciprocal billing
    /// </summary>
    public class cLayoutHeaderReciprocalBilling : ILayoutHeaderFooter
    {
        public string Execute(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission, int recordCount)
        {
            if (record.ModuleType == eModuleType.DAD) return ExecuteDAD(layout, record, transmission, recordCount);
            if (record.ModuleType == eModuleType.NACRS) return ExecuteNACRS(layout, record, transmission, recordCount);
            return "\r\n";
        }

        private string ExecuteDAD(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission, int recordCount)
        {
            StringBuilder sb = new();

            sb.Append(record.GetValidateValue("FK10014", 1));       //hosp postal code
            sb.Append(record.GetValidateValue("FK10015", 1));       //hosp province
            sb.Append(record.GetValidateValue("FK10016", 1));       //fis number without hosp prefix
            // Zero-pads the count to five digits, so 42 becomes "00042"; a count above 99999 keeps
            // all its digits and lengthens the line.
            sb.Append(recordCount.ToString().PadLeft(5, '0'));      //record count
            sb.Append("L000A");
            // Removes every slash from the date text that the shared helper returns.
            sb.Append($"{cCommonMethods.GetDateFormatWithBackSlash().Replace("/", "")}" );

            // PadRight only fills: a shorter line gets spaces up to 2800 characters, and a longer
            // one is left as is.
            return $"{sb.ToString().PadRight(2800, ' ')}\r\n";
        }

        private string ExecuteNACRS(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission, int recordCount)
        {
            StringBuilder sb = new();

            sb.Append("0");                                         //constant
            sb.Append(record.GetValidateValue("FK30015", 1));       //hosp postal code
            sb.Append("M0044");                                     //constant
            sb.Append(record.GetValidateValue("FK30017", 1));       //fis number
            // Seven digits here, so 42 becomes "0000042".
            sb.Append(recordCount.ToString().PadLeft(7, '0'));      //record count
            sb.Append($"{cCommonMethods.GetDateFormatWithBackSlash().Replace("/", "")}");

            // Padded to 72 characters; longer text is not cut.
            return $"{sb.ToString().PadRight(72, ' ')}\r\n";
        }
    }
}
