/*
 * Reads the four characters from index 8 as a time, formats it and maps 24:00 to 23:59; empty
 * input returns unchanged.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public class RecodeTimeYYYYMMDDHHMM_WithBlankUnknow : ValueRecode
	{
		protected override string Transform(string value)
		{
			if (value.Length > 0)
			{
				string dateTime = value;
				value = cCommonMethods.SubString(value, 8, 4);
				if (!string.IsNullOrEmpty(value))
				{
					value = cCommonMethods.FormatTimeFlat(value);
					if (value.Equals("24:00"))
					{
						value = "23:59";
					}
				}

				// A rejected time yields "99:99" when the first eight characters pass the date
				// check, and empty otherwise.
				if (!cCommonMethods.IsTimeUnknown(value))
				{
					if (cCommonMethods.IsDateValidOrUnknown(cCommonMethods.FormatDateFlat(cCommonMethods.Left(dateTime, 8))))
					{
						value = "99:99";
					}
					else return "";
				}
			}
			return value;
		}
	}
}
