/*
 * Blanks out excluded institution values, and derives an institution number from the layout's SITE
 * and CARE elements.
 */
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsRalbevan
    {
        /// <summary>
        /// Matched exactly and case-sensitively by List.Contains, so "sph" or " SPH" is kept, not
        /// dropped.
        /// </summary>
        private static readonly List<string> excludedInstitions = new List<string>()
        {
                "98102",
                "98106",
                "91106",
                "94118",
                "90102",
                "91102",
                "SPH",
                "MSJ",
                "HFH"
        };

        public static IRecode DropHospitalLinkForRalbevan(this IRecode obj)
        {
            return obj.AddValueRecode("Drop Hospital Link For RALBEVAN", value => {
                string result = value;
                if (excludedInstitions.Contains(result))
                {
                    result = "";
                }
                return result;
            });
        }

        public static IRecode InstitutionRALBEVAN(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "Recode Institution RALBEVAN",
                    (transmission, layout, element, value) =>
                    {
                        var siteValue = layout.LayoutElements["SITE"].GetValue(transmission);
                        var careValue = layout.LayoutElements["CARE"].GetValue(transmission);

                        // A null SITE or CARE value gives "0", while a listed site with an
                        // unmatched care code, or any other site, gives an empty string.
                        if (siteValue == null || careValue == null) return "0";

                        // Example: SITE "106" with CARE "A" gives "90102", with CARE "D" gives
                        // "91102", and with CARE "B" gives blank.
                        if (siteValue == "102" || siteValue == "106" || siteValue == "118")
                        {
                            if (careValue == "A")
                            {
                                return "90102";
                            }
                            if (careValue == "D")
                            {
                                return "91102";
                            }
                        }
                        return "";
                    });
        }
    }
}
