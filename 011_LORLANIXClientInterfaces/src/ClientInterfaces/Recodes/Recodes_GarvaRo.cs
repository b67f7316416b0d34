/*
 * Provides two recodes for one client. A value recode rebuilds a register number from a slice of
 * its input. A transmission recode takes a newborn chart number from the value itself or, when the
 * value is blank, from the NewbornChart2 element of the same transmission.
 */
using System;
using System.Data;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_GarvaRo
    {
        public static IRecode RecodeRegisterNumberGarvaRo(this IRecode obj)
        {
            return obj.AddValueRecode(functionDescription: "St Daltania Hospital(Prineria Lake): Register Number",
                (value) =>
                {
                    // A null value, or one of eight characters or fewer, gives blank. The length
                    // is checked before trimming, so padding can push a short number past the
                    // limit. Longer values are trimmed, sliced with SubString(2, 6) and prefixed
                    // with "0".
                    return value == null || value.Length <= 8 ? "" : "0" + value.Trim().SubString(2, 6);
                });
        }
        public static IRecode RecodeNewBornChart_GarvaRo(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Trillium Stage: Return Stage value by removing Stage",
                (transmission, layout, element, value) =>
                {
                    value = value.Trim();
                    if (value.Length == 0)
                    {
                        // For a blank input, the result comes from the NewbornChart2 element
                        // instead, trimmed and limited by Left(10).
                        value = layout.LayoutElements["NewbornChart2"]?.GetValue(transmission).Trim().Left(10);
                    }
                    else
                    {
                        // The first two characters are dropped, then leading zeros. A value of one
                        // character gives blank.
                        value = (value.Length < 2 ? "" : value.Substring(2)).TrimStart('0') ?? "";
                    }
                    return value;
                });
        }
    }
}
