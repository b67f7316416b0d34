/*
 * Registers ObraRia field recodes on an IRecode, and each method returns what its Add call
 * returns. They are a constant "N" default, dot removal for diagnosis codes, the last five
 * characters of a register number, a five-character provider type slice per occurrence, and an
 * assessment type mapping.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_ObraRia
    {
        public static IRecode RecodeDefaultValue_N(this IRecode obj)
        {
            //ObraRia Default for Admit By Ambulance field defaulted to “N”
            return obj.AddConstantRecode(
                "ObraRia Default Admit By Ambulance to N",
                "N");
        }

        public static IRecode RecodeRemoveDot(this IRecode obj)
        {
            return obj.AddValueRecode(
                "ObraRia Remove dot for Diagnosis Code",
                (value) =>
                {
                    // Whitespace-only input gives "", and otherwise the dots are removed from the
                    // untrimmed value, so "A12.3" becomes "A123".
                    return value.Trim().Length <= 0 ? "" : value.Replace(".", "");
                });
        }

        public static IRecode RecodeRegisterNumberObraRia_DAD(this IRecode obj)
        {
            return obj.AddValueRecode(
                "ObraRia DAD HL7 Register Number",
                (value) =>
                {
                    // The length check uses the untrimmed value, so anything of five characters or
                    // fewer gives "", while "0012345678" gives "45678".
                    return value == null || value.Length <= 5 ? "" : cCommonMethods.Right(value.Trim(), 5);
                });
        }

        public static IRecode RecodeProviderType_ObraRia_VALREFEN(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0076 - ObraRia: VALREFEN Provider Type(Service)",
            (transmission, layout, element, value) =>
            {
                // Divide by 5 characters
                int startIndex = (element.AsIncomingElement().WinRecsTarget.OccurrenceNumber - 1) * 5;
                int valLength = value.Length;

                // Occurrence n reads characters 5(n-1) to 5n-1. For occurrence 2, a 12-character
                // value gives characters 5 to 9, an 8-character value gives its last 3, and a
                // 5-character value gives "".
                return valLength <= startIndex ? "" : valLength < startIndex + 5 ? value.Substring(startIndex) : value.Substring(startIndex, 5);
            });
        }

        public static IRecode RecodeAssessmentType_ObraRia_MHRS(this IRecode obj)
        {
            return obj.AddValueRecode(
                "ObraRia: Returns AssessmentType(Z1)",
                (value) =>
                {
                    // Maps the trimmed codes 1, 2, 3 and 4 to 3, 5, 6 and 4, and any other value,
                    // including blank, gives "".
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

        private static string RemoveLeadingZero(string value)
        {
            // Only non-empty values with no dot that parse as an int are rewritten, so "007"
            // becomes "7" and "-05" becomes "-5", while "0.5" and "ABC" come back unchanged.
            if (value.Length > 0 && value.IndexOf(".") < 0) // Gets rid of any leading zeroes
            {
                if (int.TryParse(value, out int number))
                    value = number.ToString();
            }
            return value;
        }
    }

}
