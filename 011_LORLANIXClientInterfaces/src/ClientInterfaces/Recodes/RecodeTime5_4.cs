/*
 * Joins Left(value, 2) and Right(value, 2) of a time that IsTimeUnknown accepts, so "12:34" gives
 * "1234"; any other input returns empty.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public class RecodeTime5_4 : ValueRecode
	{
		protected override string Transform(string value)
		{
			if (!cCommonMethods.IsTimeUnknown(value)) return "";
			value = cCommonMethods.Left(value, 2) + cCommonMethods.Right(value,2);					
			return value;
		}
	}
}
