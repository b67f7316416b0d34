/*
 * Adds Pelvevex recodes to an IRecode chain. These are fixed constants for the institution and
 * encounter sequence, plus value recodes that strip leading zeros, slice a register number out of
 * an encounter number, or unformat a chart number. A transmission recode normalizes time fields.
 * When a time is blank, that recode checks a companion "Unknown" flag element in the same layout
 * and emits a sentinel time.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;


namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_Pelvevex
    {
        public static IRecode RecodeInstitution54237Pelvevex(this IRecode obj)
        {
            return obj.AddConstantRecode("Default Institution Number: 54237", "54237");
        }

        public static IRecode RecodeEncounterSequencePelvevex(this IRecode obj)
        {
            return obj.AddConstantRecode("Default Encounter Sequence 1", "1");
        }

        public static IRecode RecodeStripLeadingZeroForProvider(this IRecode obj)
        {
            return obj.AddValueRecode("Pelvevex - Remove leading zero for provider", strippedValue);
        }

        /// <summary>
        /// Strips leading zeros from the trimmed value but keeps at least its last character, so
        /// "0045" gives "45" and "000" gives "0". A blank value, or one whose first character is
        /// not "0", is returned as passed in, untrimmed.
        /// </summary>
        private static string strippedValue(string value)
        {
            string numberValue = value.Trim();

            if (numberValue.Length == 0)
                return value;

            if (numberValue.Substring(0, 1) != "0")
                return value;

            // stopPosition is the last index, and reaching it keeps that final character even if
            // it is a zero. For a lone "0" the loop never runs and "0" is returned.
            int stopPosition = numberValue.Length - 1;
            for (int i = 1; i < numberValue.Length; i++)
            {
                if (i == stopPosition)
                {
                    numberValue = numberValue.Substring(i);
                    break;
                }

                if (numberValue.Substring(i, 1) != "0")
                {
                    numberValue = numberValue.Substring(i);
                    break;
                }
            }

            return numberValue;
        }

        public static IRecode RecodeUnknownTime(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Pelvevex - NonPhysicianAssessmentTime", englishTimePelvevex);
        }

        /// <summary>
        /// Formats a non-blank time and turns a formatted "24:00" into "23:59". For a blank time it
        /// returns "99:99" when the mapped Unknown flag element holds "Y" (any case) or "1", and
        /// otherwise returns the blank value unchanged.
        /// </summary>
        private static string englishTimePelvevex(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            string unknownFieldKey = "";
            // When the target key has a dot, its second segment is used as the field name, so
            // "A.TriageTime" selects TriageTime; a key without a dot is used whole.
            string[] targetKey = element.Target.Key.Split('.');
            string targetFieldKey;
            if (targetKey.Length > 1)
                targetFieldKey = targetKey[1];
            else
                targetFieldKey = targetKey[0];

            switch (targetFieldKey)
            {
                case "AssessmentTime":
                case "CDUArrivalTime":
                case "NonPhysicianAssessmentTime":
                case "CDUOutTime":
                case "TriageTime":
                case "AmbulanceArrivalTime":
                case "ConsultRequestTime_1":
                case "ConsultArrivalTime_1":
                case "ConsultRequestTime_2":
                case "ConsultArrivalTime_2":
                case "ConsultRequestTime_3":
                case "ConsultArrivalTime_3":
                case "AmbulanceTranferCareTime":
                case "DeliveryTime":
                    // This branch appends "Unknown" to the full target key, not to the field
                    // segment alone.
                    unknownFieldKey = element.Target.Key + "Unknown";
                    break;
                case "PhysicianInitialAssessmentTime":
                    unknownFieldKey = "AssessmentTimeUnknown";
                    break;
                case "ClinicDecisionUnitTimeIn":
                    unknownFieldKey = "CDUInTimeUnknown";
                    break;
                case "ConsultRequestTime":
                case "ConsultArrivalTime":
                    // Needs a third key segment: "A.ConsultRequestTime.2" yields
                    // "ConsultRequestTimeUnknown_2".
                    unknownFieldKey = targetFieldKey + "Unknown_" + targetKey[2];
                    break;
            }

            if (value.Trim().Length > 0)
            {
                value = cCommonMethods.FormatTimeFlat(value);
                if (value == "24:00")
                    value = "23:59";
            }
            else
            {
                if (unknownFieldKey.Length > 0)
                {
                    // The null-conditional returns null when the lookup finds no element, and a
                    // null value is treated as not unknown. Fields outside the switch leave
                    // unknownFieldKey empty, so they skip this lookup.
                    string fieldValue = layout.LayoutElements[unknownFieldKey]?.GetValue(transmission);
                    if (fieldValue != null)
                    {
                        if (fieldValue.ToUpper() == "Y" || fieldValue == "1")
                            return "99:99";
                    }
                }
            }

            return value;
        }

        public static IRecode RecodeRegisterNumberPelvevex(this IRecode obj)
        {
            return obj.AddValueRecode("Pelvevex - Register Number fron Encounter Number", registerFromEncounter);
        }

        /// <summary>
        /// Returns the five characters that start at index 3 of the value padded to ten, if they
        /// pass IsNumber; "AB1234567" pads to "AB1234567 " and yields "23456". Null, empty and
        /// all-zero input return empty.
        /// </summary>
        private static string registerFromEncounter(string value)
        {
            int searchStart = -1;
            string returnValue = "";

            if (value != null && value.Length > 0)
            {
                // searchStart only records whether any character other than "0" exists; the slice
                // below does not begin at it.
                for (int i = 0; i < value.Length; i++)
                {
                    if (value.Substring(i, 1) != "0")
                    {
                        searchStart = i;
                        break;
                    }
                }

                if (searchStart > -1)
                {
                    returnValue = value.PadRight(10, ' ').Substring(3, 5);
                    if (!cCommonMethods.IsNumber(returnValue))
                        returnValue = "";
                }
            }

            return returnValue;
        }

        public static IRecode RecodeChartNumberNumberPelvevex(this IRecode obj)
        {
            return obj.AddValueRecode("Pelvevex - Chart Number from CIHI Format file", chartArea);
        }

        /// <summary>
        /// Prefixes "L" and passes the result to UnFormatChart with an empty first argument; null
        /// or empty input is returned unchanged.
        /// </summary>
        private static string chartArea(string value)
        {
            if (value != null && value.Length > 0)
                value = cCommonMethods.UnFormatChart("", "L" + value);

            return value;
        }
    }

}
