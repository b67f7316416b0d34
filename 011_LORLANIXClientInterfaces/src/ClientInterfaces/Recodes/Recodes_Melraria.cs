/*
 * Provides two recodes driven by the CDU in-date element "FK31303" in the same transmission. One
 * turns the presence of that date into a Y/N flag. The other normalises the CDU in-time, and when
 * the date is present but the time is exactly empty it substitutes "9999".
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes;

public static class Recodes_Melraria
{
    public static IRecode Melraria_SetCDU_Flag(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Set Flag to N when CDU date Not available, Else, Y",
            (transmission, layout, element, value) =>
            {
                var date = layout.LayoutElements["FK31303"];
                // A missing element or an exactly empty date gives "N". A whitespace-only date
                // counts as present and gives "Y".
                if (date == null || date.GetValue(transmission).Equals(string.Empty))
                {
                    return "N";
                }

                return "Y";
            });
    }

    public static IRecode Melraria_SetCDU_InTime(this IRecode obj)
    {
        return obj.AddTransmissionRecode(
            "If CDU IN Date is not empty then if CDU IN Time is empty then insert 9999",
            (transmission, layout, element, value) =>
            {
                // If CDU IN Date is not empty
                if (!layout.LayoutElements["FK31303"].GetValue(transmission)
                       .Equals(string.Empty))
                {
                    // Only an exactly empty time gets "9999". A whitespace-only time goes on to
                    // formatting unpadded.
                    if (value.Equals(string.Empty))
                    {
                        return "9999";
                    }

                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        // Left-pads short times before formatting. For example, "930" becomes
                        // "0930".
                        value = value.PadLeft(4, '0');
                    }

                    value = cCommonMethods.FormatTimeFlat(value);
                    // A midnight value of "24:00" is clamped to "23:59".
                    if (value == "24:00")
                    {
                        value = "23:59";
                    }

                    // The formatted time is returned only when IsTimeUnknown accepts it. Otherwise
                    // the result is "".
                    return cCommonMethods.IsTimeUnknown(value) ? value : "";
                }

                // Without a CDU date the same normalisation applies, but a blank time is not
                // replaced with "9999".
                if (!string.IsNullOrWhiteSpace(value))
                {
                    value = value.PadLeft(4, '0');
                }

                value = cCommonMethods.FormatTimeFlat(value);
                if (value == "24:00")
                {
                    value = "23:59";
                }

                return cCommonMethods.IsTimeUnknown(value) ? value : "";
            });
    }
}
