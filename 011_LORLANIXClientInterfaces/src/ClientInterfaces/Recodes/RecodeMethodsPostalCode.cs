using System;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsPostalCode
    {
        /// <summary>
        ///   Remove spaces and hyphens from postal code values.
        /// </summary>
        public static IRecode RecodePostalCode(this IRecode obj)
        {
            // Spaces and hyphens are removed first, so "UNLISTED" and "UNKNOWN" are compared after
            // that removal and ignoring case.
            return obj.RecodeRemoveSpaceHyphen().AddValueRecode("Recode Postal Code", (value) =>
            {
                // Replace 'UNLISTED' or 'UNKNOWN' with an empty string
                if (string.Equals(value, "UNLISTED", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(value, "UNKNOWN", StringComparison.OrdinalIgnoreCase))
                {
                    value = "";
                }

                return value;
            });
        }
    }
}
