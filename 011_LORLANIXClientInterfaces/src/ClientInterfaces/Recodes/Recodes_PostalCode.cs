/*
 * Runs RecodeRemoveSpaceHyphen first, then replaces UNLISTED or UNKNOWN, in any letter case, with
 * an empty string; other values pass through unchanged.
 */
using System;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_PostalCode
	{
		public static IRecode RecodePostalCode(this IRecode obj)
		{
			return obj.RecodeRemoveSpaceHyphen()
				.AddValueRecode("Recode Postal Code", value =>
				{
					if (value.Equals("UNLISTED", StringComparison.OrdinalIgnoreCase) 
					    ||
					    value.Equals("UNKNOWN", StringComparison.OrdinalIgnoreCase))
					{
						value = "";
					}
					return value;
				});
		}

    }
}
