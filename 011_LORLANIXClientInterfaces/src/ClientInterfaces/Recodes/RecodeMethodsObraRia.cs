/*
 * Adds recodes that turn one incoming field into an output code: a constant N, diagnosis codes
 * with dots removed, the tail of a register number, a five-character slice of a packed
 * provider-type string chosen by occurrence, and a mapped assessment type. Only the provider-type
 * recode looks beyond the field's own value, reading the occurrence number of the incoming
 * element's target.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;


namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsObraRia
    {
        public static IRecode RecodeDefaultValue_N(this IRecode obj)
        {
            return obj.AddConstantRecode("ObraRia Default Admit By Ambulance to N", "N");
        }

        public static IRecode RecodeRemoveDot(this IRecode obj)
        {
            return obj.AddValueRecode("ObraRia Remove dot for Diagnosis Code",
                value =>
                {
                    // Whitespace-only input gives empty; other input keeps any spaces and loses
                    // every dot, e.g. "250.1" becomes "2501".
                    if (value.Trim().Length <= 0) { return ""; }

                    return value.Replace(".", "");
                });
        }

        public static IRecode RecodeRegisterNumberObraRia_DAD(this IRecode obj)
        {
            return obj.AddValueRecode("ObraRia DAD HL7 Register Number",
                value =>
                {
                    // The length test uses the untrimmed value, so five characters or fewer give
                    // empty; longer values are trimmed and passed to Right(5).
                    if (value == null || value.Length <= 5) { return ""; }

                    return value.Trim().Right(5);
                });
        }

        public static IRecode RecodeProviderType_ObraRia_VALREFEN(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0076 - ObraRia: VALREFEN Provider Type(Service)",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    // Each occurrence owns a five-character slot, e.g. occurrence 3 starts at 10:
                    // a 17-character value yields characters 10-14, a 12-character value yields
                    // the two from 10 onward, and a value of 10 or fewer yields empty.
                    int startpos = (element.AsIncomingElement().WinRecsTarget.OccurrenceNumber - 1) * 5;
                    int valuelen = value.Length;

                    if (valuelen > startpos)
                    {
                        if (valuelen >= (startpos + 5))
                        {
                            return value.Substring(startpos, 5);
                        }
                        else
                        {
                            return value.Substring(startpos);
                        }
                    }

                    return "";
                });
        }

        public static IRecode RecodeAssessmentType_ObraRia_MHRS(this IRecode obj)
        {
            return obj.AddValueRecode("ObraRia: Returns AssessmentType(Z1)",
                value =>
                {
                    // Only the trimmed value is matched: 1→3, 2→5, 3→6, 4→4, and anything else,
                    // including blank, becomes empty.
                    switch (value.Trim())
                    {
                        case "1":
                            value = "3";
                            break;
                        case "2":
                            value = "5";
                            break;
                        case "3":
                            value = "6";
                            break;
                        case "4":
                            value = "4";
                            break;
                        default:
                            value = "";
                            break;
                    }

                    return value;
                });
        }

        /// <summary>
        /// A dot-free value that int.TryParse accepts comes back in plain integer form, e.g. "007"
        /// gives "7"; empty values, values with a dot and values that don't parse or overflow int
        /// come back unchanged.
        /// </summary>
        static string RemoveLeadingZero(string value)
        {
            if (value.Length > 0 && value.IndexOf(".") < 0)
            {
                int temp;
                if (int.TryParse(value, out temp))
                {
                    return temp.ToString();
                }
            }

            return value;
        }
    }

}
