/*
 * Reformats a time with FormatTimeFlat and turns 24:00 into 23:59; returns empty unless
 * cCommonMethods.IsTimeUnknown accepts the result.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public class RecodeTime4_5 : ValueRecode
	{
		protected override string Transform(string value)
		{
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
