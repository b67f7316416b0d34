/*
 * Adds Ralbevan recodes to an IRecode chain. One value recode blanks institution values found in
 * an exclusion list. One transmission recode builds an institution number from the SITE and CARE
 * elements of the layout.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_Ralbevan
    {
        public static IRecode DropHospitalLinkForRalbevan(this IRecode obj)
        {
            return obj.AddValueRecode("Drop Hospital Link For RALBEVAN", RecodeHospitalValueForRalbevan);
        }

        public static IRecode InstitutionRALBEVAN(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Recode Institution RALBEVAN", GetRalbevanInstitutionNumber);
        }

        /// <summary>
        /// Matched exactly and case-sensitively against the whole value; untrimmed or lowercase
        /// variants are not excluded.
        /// </summary>
        static readonly List<string> excludedInstitions = new List<string> { "98102", "98106", "91106", "94118", "90102", "91102", "SPH", "MSJ", "HFH" };

        private static string RecodeHospitalValueForRalbevan(string value)
        {
            string institutionNumber = value;

            if (excludedInstitions.Contains(institutionNumber))
            {
                institutionNumber = "";
            }

            return institutionNumber;
        }

        private static string GetRalbevanInstitutionNumber(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            string institutionKey = layout.LayoutElements["SITE"].GetValue(transmission);
            string partitionKey = layout.LayoutElements["CARE"].GetValue(transmission);

            // A missing SITE or CARE value gives "0", which differs from the empty string returned
            // when both are present but match no rule.
            if (institutionKey == null || partitionKey == null)
                return "0";

            // Sites 102, 106 and 118 all map to the same numbers: CARE "A" gives "90102" and CARE
            // "D" gives "91102".
            if (institutionKey == "102" || institutionKey == "106" || institutionKey == "118")
            {
                if (partitionKey == "A")
                {
                    return "90102";
                }
                else if (partitionKey == "D")
                {
                    return "91102";
                }
            }
            return "";
        }
    }
}
