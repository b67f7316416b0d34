/*
 * Reformats a date that passes both cCommonMethods.IsDateValidOrUnknown and DateTime.TryParse as
 * yyyyMMdd; failing either check gives an empty string.
 */
using System;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public class RecodeDate10_8 : ValueRecode
	{
		protected override string Transform(string value)
		{
			if (!cCommonMethods.IsDateValidOrUnknown(value))
			{
				return "";
			}

			if (DateTime.TryParse(value, out var dateTime))
			{
				return dateTime.ToString("yyyyMMdd");
			}

			return "";
		}
	}
}
