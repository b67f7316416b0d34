/*
 * Reformats a date that passes both IsDateValidOrUnknown and DateTime.TryParse as month/day/year;
 * anything else becomes empty.
 */
using System;
using System.Globalization;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public class RecodeDate_US : ValueRecode
	{
		protected override string Transform(string value)
		{
			if (!cCommonMethods.IsDateValidOrUnknown(value))
			{
				return "";
			}

			if (DateTime.TryParse(value, out var dateTime))
			{
				// Invariant culture makes each "/" a literal slash.
				return dateTime.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
			}

			return "";
		}
	}
}
