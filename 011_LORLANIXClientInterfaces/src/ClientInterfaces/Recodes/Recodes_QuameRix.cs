/*
 * Adds a recode that maps a cancel flag to a status word, and one that reorders day-first dates
 * before validating them.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes

{
    public static class Recodes_QuameRix
    {
        public static IRecode RecodeCCI_Cancelled(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Eastvale: if cancel flag = Y, return CANCELLED "	, (transmission, layout, element, value) =>
            {	
				var newValue = "";
				// Only an exact "Y" matches; "y" or padded text yields empty.
				if (value == "Y") newValue = "CANCELLED";

				return newValue;                
            });
        }

        public static IRecode DDMMYYYY_WithHyphen_QuameRix(this IRecode obj)
        {
            return obj.AddValueRecode("Convert  DD-MM-YYYY, DD/MM/YYYY to YYYY/MM/DD", (value) =>
            {
				value = value.Trim();
				if (value.IndexOf('-') > 0)
				{
					string[] dateparts = value.Split('-');
					if (dateparts.Length < 3) return "";
					// Builds year, then zero-padded month and day, so "1-2-3456" becomes
					// "34560201" before FormatDateFlat. Fewer than three parts give empty, and
					// extra parts are ignored.
					value = dateparts[2] + dateparts[1].PadLeft(2, '0') + dateparts[0].PadLeft(2, '0');
					value = cCommonMethods.FormatDateFlat(value);
				}
				else if (value.IndexOf('/') > 0)
				{
					string[] dateparts = value.Split('/');
					if (dateparts.Length < 3) return "";
					value = dateparts[2] + dateparts[1].PadLeft(2, '0') + dateparts[0].PadLeft(2, '0');
					value = cCommonMethods.FormatDateFlat(value);
				}
				else if (value.Length == 8) value = RecodeMethodsDateTime.FormatDateYYYYMMDDWithSlashes(value);
				
				// Eight-character input goes to FormatDateYYYYMMDDWithSlashes; other input without
				// a separator reaches this check unchanged.
				if (!cCommonMethods.IsDateValidOrUnknown(value)) value = "";
                return value;
            });
        }

    }
}
