/*
 * Provides Pelvevex recodes: two constants, and value or transmission recodes that clean provider
 * numbers, time fields, register numbers and chart numbers. The time recode pairs each listed time
 * field with a sibling flag element whose key is the time field's key plus "Unknown". It reads
 * that flag from the layout only when the time itself is blank.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsPelvevex
    {
        //AA.100 Institution = 54237
        public static IRecode RecodeInstitution54237Pelvevex(this IRecode obj)
        {
            return obj.AddConstantRecode("Default Institution Number: 54237", "54237");
        }

        //AB.1 Encounter Sequence = 1
        public static IRecode RecodeEncounterSequencePelvevex(this IRecode obj)
        {
            return obj.AddConstantRecode("Default Encounter Sequence 1", "1");
        }

        //remove leading zeros (at least 1)
        public static IRecode RecodeStripLeadingZeroForProvider(this IRecode obj)
        {
            return obj.AddValueRecode("Pelvevex - Remove leading zero for provider", value => {
                // The zero check runs on a trimmed copy, but empty input or input not led by "0"
                // is returned untrimmed.
                string chk = value.Trim();
                if (chk.Length == 0) { return value; }
                if (chk.Substring(0, 1) != "0") { return value; }
                // The last index acts as a stop, so at least one character always survives.
                // Examples: "00123" stops at the 1 and gives "123"; "000" stops at index 2 and
                // gives "0"; a lone "0" skips the loop and stays "0".
                int numZeroes = chk.Length - 1; //they always end with at least a zero
                for (int i = 1; i < chk.Length; i++)
                {
                    if ((i == numZeroes) || (chk.Substring(i, 1) != "0"))
                    {
                        chk = chk.Substring(i);
                        break;
                    }
                }

                return chk;
            });
        }

        //time fields Unknown
        public static IRecode RecodeUnknownTime(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Pelvevex - NonPhysicianAssessmentTime", (transmission, layout, element, value) => {
                string unk = "";
                // The target key picks the companion flag, so TriageTime reads TriageTimeUnknown;
                // keys not listed leave unk empty.
                string timeField = element.Target.Key;
                switch (timeField)
                {
                    case "CDUArrivalTime":
                    case "CDUOutTime":
                    case "TriageTime":
                    case "AssessmentTime":
                    case "AmbulanceArrivalTime":
                    case "AmbulanceTranferCareTime":
                    case "ConsultRequestTime_1":
                    case "ConsultRequestTime_2":
                    case "ConsultRequestTime_3":
                    case "ConsultArrivalTime_1":
                    case "ConsultArrivalTime_2":
                    case "ConsultArrivalTime_3":
                    case "NonPhysicianAssessmentTime":
                        unk = element.Target.Key + "Unknown";
                        break;
                }

                // A blank listed time becomes "99:99" when its flag is "Y" in any case, or "1";
                // otherwise it is returned blank and unformatted. The ?. lets a missing flag
                // element count as unset.
                if ((unk.Length > 0) && (value.Trim().Length == 0))
                {
                    string unkValue = layout.LayoutElements[unk]?.GetValue(transmission);
                    if ((unkValue != null) && ((unkValue.ToUpper() == "Y") || (unkValue == "1")))
                        return "99:99";
                }
                else
                {
                    // Non-blank times, and any value for unlisted fields, go through
                    // FormatTimeFlat, and a formatted "24:00" is pulled back to "23:59".
                    value = cCommonMethods.FormatTimeFlat(value);
                    if (value == "24:00")
                    {
                        value = "23:59";
                    }
                }

                return value;
            });
        }

        //Register Number
        public static IRecode RecodeRegisterNumberPelvevex(this IRecode obj)
        {
            return obj.AddValueRecode("Pelvevex - Register Number fron Encounter Number", value => {
                //characters 4 to 8 when the value is not all zeros
                int startChar = -1;
                string result = "";
                if ((value != null) && (value.Length > 0))
                {
                    // The scan only proves that a non-zero character exists; startChar serves as a
                    // flag, not as an offset.
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (value.Substring(i, 1) != "0")
                        {
                            startChar = i;
                            break;
                        }
                    }
                    if (startChar > -1)
                    {
                        // Padding to ten characters lets short values be cut without throwing, and
                        // the five characters from index 3 are kept only if IsNumber accepts them.
                        // Example: "0001234567" gives "12345", while "0000000" gives blank because
                        // no non-zero character is found.
                        result = value.PadRight(10, ' ').Substring(3, 5);
                        if (!cCommonMethods.IsNumber(result))
                        {
                            result = "";
                        }
                    }
                }

                return result;
            });
        }

        //Chart Number
        public static IRecode RecodeChartNumberNumberPelvevex(this IRecode obj)
        {
            return obj.AddValueRecode("Pelvevex - Chart Number from CIHI Format file", value => {
                if ((value != null) && (value.Length > 0))
                {
                    // The value is prefixed with "L" and passed to UnFormatChart with an empty
                    // first argument; null or empty input is returned as is.
                    value = cCommonMethods.UnFormatChart("", "L" + value);
                }

                return value;
            });
        }
    }
}
