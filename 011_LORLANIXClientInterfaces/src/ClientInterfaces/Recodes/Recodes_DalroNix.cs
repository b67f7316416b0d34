/*
 * Provides client recodes that each register a delegate through AddTransmissionRecode and return
 * that call's result. Each delegate receives the transmission, the layout, the target element and
 * the incoming value, and returns the string to send. Some delegates look only at the value.
 * Others read related elements from layout.LayoutElements for the same transmission, so those keys
 * must exist in the layout when the delegate runs.
 */
using LORLANIX.DataAccess.Cache.LookUps;
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_DalroNix
    {
        public static IRecode IfBlank_DefaultTo_RegistrationDate(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "",
                (transmission, layout, element, value) =>
                {
                    // Only a null, empty or whitespace-only value triggers the fallback, and any
                    // other value passes through untrimmed. The fallback reads the "FK30210"
                    // element for the same transmission. If the layout has no such element, the
                    // recode throws instead of returning blank.
                    if (value.IsNullOrWhiteSpace())
                    {
                        ILayoutElement dateElement = layout.LayoutElements["FK30210"];
                        if (dateElement == null) { throw new ArgumentException("Cannot Find RegistrationDate Element"); }
                        return dateElement.GetValue(transmission);
                    }
                    return value;
                });
        }

        public static IRecode IfBlank_DefaultTo_TimeUnknown(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "",
                (transmission, layout, element, value) =>
                {
                    // A blank or whitespace-only value becomes "99:99", and any other value is
                    // returned exactly as received, without trimming.
                    return value.IsNullOrWhiteSpace() ? "99:99" : value;
                });
        }
        public static IRecode Recode_Dalronix_CJRR_Side(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "",
                (transmission, layout, element, value) =>
                {
                    // Matching is exact string equality: "1" or "3" gives "R", and "2" or "4"
                    // gives "L". Anything else, including " 1" with a space or a blank, passes
                    // through unchanged.
                    return value == "1" || value == "3"
                           ? "R"
                           : value == "2" || value == "4"
                               ? "L"
                           : value;
                });
        }
        
        public static IRecode SetResidence_Using_PostalCode(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "",
                (transmission, layout, element, value) =>
                {
                    return value;
                });
        }

        public static IRecode GetResidenceCode_From_CPI(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "",
                (transmission, layout, element, value) =>
                {
                    return value;
                });
        }

        public static IRecode GetProviderType(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Dalronix CCO to clear provider type if provider number and provider service are blank.",
                (transmission, layout, element, value) =>
                {
                    if (value.Trim().Length > 0)
                    {
                        // The target's occurrence number selects the provider fields of the same
                        // repeat. For example, occurrence 2 reads
                        // "NACRS_Provider.ProviderNumber.2" and
                        // "NACRS_Provider.ProviderService.2".
                        int occurrence = (element.Target as MappingTarget.WinRecsMappingTarget).OccurrenceNumber;
                        // If the element is missing, the ?. and ?? operators make the result "".
                        // So a layout without these elements counts as blank provider data.
                        string provider = layout.LayoutElements["NACRS_Provider.ProviderNumber." + occurrence]?.GetValue(transmission).Trim()??"";
                        string service = layout.LayoutElements["NACRS_Provider.ProviderService." + occurrence]?.GetValue(transmission).Trim()??"";

                        // The provider type is cleared only when both the number and the service
                        // are blank. If either one has a value, the original type is returned.
                        if (string.IsNullOrEmpty(provider) && string.IsNullOrEmpty(service))
                        {
                            return "";
                        }
                    }
                    return value;
                });
        }
    }
}
