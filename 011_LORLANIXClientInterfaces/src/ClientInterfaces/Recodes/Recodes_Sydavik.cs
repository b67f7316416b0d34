/*
 * Provides two transmission recodes. One fills a blank time with "99:99" when that time's
 * companion "Unknown" element is flagged. The other returns the token at the element's occurrence
 * number from a space-separated value.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes;

public static class Recodes_Sydavik
{
    public static IRecode RecodeCheckTimeUnknown(this IRecode obj)
    {
        return obj.AddTransmissionRecode(
            "if the time is blank and time unknown field has value Y. return 99:99",
            (transmission, layout, element, value) =>
            {
                if (value.Trim().Length == 0) //  data is missing for the time field 
                {
                    var unknowntimekey = "";
                    // Builds the companion key from the target key's parts. For example,
                    // "Table.Field" gives "FieldUnknown" and "Table.Field.2" gives
                    // "FieldUnknown2".
                    var arr = element.Target.Key.Split('.'); //'.' is the seperator in layout tables
                    if (arr.Length == 2)
                    {
                        unknowntimekey = arr[1] + "Unknown";
                    }
                    else if (arr.Length == 3)
                    {
                        unknowntimekey = arr[1] + "Unknown" + arr[2];
                    }

                    var unknowTime = layout.LayoutElements[unknowntimekey]?.GetValue(transmission).Trim();
                    // The flag counts as set for "Y" in any case or for "1". A missing element
                    // gives null, which leaves the value blank.
                    if (!string.IsNullOrEmpty(unknowTime) && (unknowTime.ToUpper() == "Y" || unknowTime == "1"))
                    {
                        value = "99:99";
                    }
                }

                return value;
            });
    }

    public static IRecode RecodeProviderType_Sydavik_VALREFEN(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Sydavik: VALREFEN Provider Type(Service)",
            (transmission, layout, element, value) =>
            {
                var occurrenceNumber = element.AsIncomingElement().WinRecsTarget.OccurrenceNumber;
                if (value.Trim().Length > 0)
                {
                    // Splits on single spaces, so two spaces in a row produce an empty token. For
                    // example, occurrence 2 of "MD RN" returns "RN".
                    var arr = value.Split(' ');
                    if (arr.Length >= occurrenceNumber)
                    {
                        return arr[occurrenceNumber - 1];
                    }
                }

                // A blank value, or an occurrence beyond the token count, gives "".
                return "";
            });
    }
}
