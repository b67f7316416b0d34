/*
 * Keeps the first eight characters and reformats them with FormatDateFlat; returns empty unless
 * IsDateValidOrUnknown accepts the result.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public class RecodeDateYYYYMMDD_HHMM : ValueRecode
	{
		protected override string Transform(string value)
		{
			value = cCommonMethods.Left(value, 8);
			value = cCommonMethods.FormatDateFlat(value);
			if (!cCommonMethods.IsDateValidOrUnknown(value)) return "";

			return value;
		}
	}
}
