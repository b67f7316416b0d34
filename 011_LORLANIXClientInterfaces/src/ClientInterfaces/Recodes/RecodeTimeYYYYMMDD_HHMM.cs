/*
 * Takes up to four characters after the first colon as a time, formats it and maps 24:00 to 23:59.
 * Input with no colon, or a time that IsTimeUnknown rejects, gives empty.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public class RecodeTimeYYYYMMDD_HHMM : ValueRecode
	{
		protected override string Transform(string value)
		{
			if (!value.Contains(":"))
			{
				return "";
			}

			value = cCommonMethods.SubString(value, value.IndexOf(":")+1, value.Length-value.IndexOf(":")-1);
			value = cCommonMethods.Left(value, 4);
			value = cCommonMethods.FormatTimeFlat(value);

			if (value.Equals("24:00"))
			{
				value = "23:59";
			}

			if (!cCommonMethods.IsTimeUnknown(value)) return "";
			
			return value;
		}
	}
}
